// Stand-in for DevExpress.UserSkins.BonusSkins: registers the bonus skin set (no skins are drawn by the stand-in).
namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        public static bool Registered { get; private set; }

        public static void Register()
        {
            Registered = true;
        }
    }
}
