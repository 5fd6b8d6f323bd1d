namespace TrackControl.Vehicles.Properties
{
    /// <summary>
    /// Строковые ресурсы сборки (Properties/Resources.resx)
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("TrackControl.Vehicles.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static string Name { get { return ResourceManager.GetString("Name"); } }

        internal static string Surname { get { return ResourceManager.GetString("Surname"); } }

        internal static string NotAssigned { get { return ResourceManager.GetString("NotAssigned"); } }

        internal static string WrongSensorSetup { get { return ResourceManager.GetString("WrongSensorSetup"); } }
    }
}
