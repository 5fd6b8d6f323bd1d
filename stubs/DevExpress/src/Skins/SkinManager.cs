// Stand-in for DevExpress.Skins.SkinManager: forms are drawn by System.Windows.Forms, so skinning them is a no-op switch; the skins are names only.
using System.Collections.Generic;

namespace DevExpress.Skins
{
    public class SkinManager
    {
        private static readonly SkinManager _default = new SkinManager();
        private readonly List<SkinContainer> _skins = new List<SkinContainer>();

        private SkinManager()
        {
            foreach (string name in new[] { "Blue", "Black", "Caramel", "Money Twins", "Lilian", "iMaginary" })
                _skins.Add(new SkinContainer(name));
        }

        public static SkinManager Default
        {
            get { return _default; }
        }

        /// <summary>
        /// Зарегистрированные скины (только имена)
        /// </summary>
        public IList<SkinContainer> Skins
        {
            get { return _skins; }
        }

        public static bool AllowFormSkins { get; private set; }

        public static void EnableFormSkins()
        {
            AllowFormSkins = true;
        }
    }

    public class SkinContainer
    {
        public SkinContainer(string skinName)
        {
            SkinName = skinName;
        }

        public string SkinName { get; private set; }
    }
}
