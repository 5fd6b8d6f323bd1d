// Stand-in for DevExpress.LookAndFeel.UserLookAndFeel: keeps the chosen skin's name; nothing is redrawn.
namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        private static readonly UserLookAndFeel _default = new UserLookAndFeel();

        public static UserLookAndFeel Default
        {
            get { return _default; }
        }

        public string SkinName { get; private set; }

        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName;
        }
    }
}
