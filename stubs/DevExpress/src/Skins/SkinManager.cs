// Stand-in for DevExpress.Skins.SkinManager: forms are drawn by System.Windows.Forms, so skinning them is a no-op switch.
namespace DevExpress.Skins
{
    public static class SkinManager
    {
        public static bool AllowFormSkins { get; private set; }

        public static void EnableFormSkins()
        {
            AllowFormSkins = true;
        }
    }
}
