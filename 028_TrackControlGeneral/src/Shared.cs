/*
 * Exposes bitmaps from the assembly's resources to other modules through static read-only
 * properties. The first group reads typed properties of the generated Resources class. The second
 * looks images up by name through the resource manager, using the Resources culture.
 */
using System.Drawing;
using TrackControl.General.Properties;

namespace TrackControl.General
{
    /// <summary>
    /// Общие изображения сборки для других модулей (Properties/Resources)
    /// </summary>
    public static class Shared
    {
        public static Bitmap Cross { get { return Resources.Cross; } }
        public static Bitmap DbSave { get { return Resources.DbSave; } }
        public static Bitmap Info { get { return Resources.Info; } }
        public static Bitmap MIFNoAccess { get { return Resources.MIFNoAccess; } }
        public static Bitmap MIFSearch { get { return Resources.MIFSearch; } }
        public static Bitmap MIFWarning { get { return Resources.MIFWarning; } }
        public static Bitmap NoUser { get { return Resources.NoUser; } }
        public static Bitmap Save { get { return Resources.Save; } }
        public static Bitmap Start { get { return Resources.Start; } }
        public static Bitmap Stop { get { return Resources.Stop; } }
        /// <summary>
        /// These images are fetched by name string, so a misspelled name or a removed resource is
        /// not caught at compile time; GetObject gives null when no resource has that name.
        /// </summary>
        public static Bitmap FieldsProcessing { get { return Get("FieldsProcessing"); } }
        public static Bitmap Harvester { get { return Get("Harvester"); } }
        public static Bitmap NetworkingDispatchers { get { return Get("NetworkingDispatchers"); } }
        public static Bitmap NetworkingFactory { get { return Get("NetworkingFactory"); } }
        public static Bitmap TickBig { get { return Get("TickBig"); } }
        public static Bitmap WarningBig { get { return Get("WarningBig"); } }

        private static Bitmap Get(string name)
        {
            // The cast throws InvalidCastException if the named resource exists but is not a
            // Bitmap.
            return (Bitmap)Resources.ResourceManager.GetObject(name, Resources.Culture);
        }
    }
}
