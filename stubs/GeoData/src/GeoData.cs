// Stand-in for the GeoData interop types (factory, map control, map base, open parameters, real point and rectangle).
namespace GeoData
{
    /// <summary>Point in degrees: X - longitude, Y - latitude.</summary>
    public struct TRealPoint
    {
        public double X;
        public double Y;
    }

    /// <summary>Rectangle in degrees.</summary>
    public struct TRealRect
    {
        public double XMin;
        public double YMin;
        public double XMax;
        public double YMax;
    }

    /// <summary>Parameters of opening a map base file.</summary>
    public struct TBaseOpenParams
    {
        public uint DB_key;
        public int Swapping;
        public int ReadOnly;
    }

    public interface IFactory
    {
        IMapControl New_Map();
        IBase New_Base();
    }

    public interface IBase
    {
        bool Open(string fileName, ref TBaseOpenParams openParams);
    }

    public interface IMapControl
    {
        int RulerMode { get; set; }
        IMapProject Project { get; }
        IMapView View { get; }
        void NoEraseBackground();
    }

    public interface IMapProject
    {
        void Open(IBase mapBase, string mapName, int flags);
    }

    public interface IMapView
    {
        void ViewRect(ref TRealRect rect);
    }
}
