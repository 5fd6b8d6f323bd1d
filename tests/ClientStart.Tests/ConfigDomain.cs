using System;
using System.IO;

namespace ClientStart.Tests
{
    /// <summary>An application domain whose configuration file is a temporary copy of the given text.</summary>
    internal sealed class ConfigDomain : IDisposable
    {
        public const string TypeAndCs =
            "<configuration><appSettings><add key=\"MYSQL\" value=\"\" /></appSettings>" +
            "<connectionStrings><add name=\"CS\" connectionString=\"{0}\" /></connectionStrings></configuration>";

        private readonly string _file = Path.GetTempFileName();
        private readonly AppDomain _domain;

        public ConfigDomain(string config)
        {
            File.WriteAllText(_file, config);
            _domain = AppDomain.CreateDomain("config", null, new AppDomainSetup
            {
                ApplicationBase = Path.GetDirectoryName(typeof(ConfigDomain).Assembly.Location),
                ConfigurationFile = _file
            });
        }

        /// <summary>Runs the callback in the domain; it hands its result back with AppDomain.SetData("result").</summary>
        public object Run(CrossAppDomainDelegate callback)
        {
            _domain.DoCallBack(callback);
            return _domain.GetData("result");
        }

        /// <summary>The configuration file as the domain left it.</summary>
        public string Text
        {
            get { return File.ReadAllText(_file); }
        }

        public static string ShippedConfig()
        {
            string dir = Path.GetDirectoryName(typeof(ConfigDomain).Assembly.Location);
            while (!File.Exists(Path.Combine(dir, "TrackControl.slnx"))) dir = Path.GetDirectoryName(dir);
            return File.ReadAllText(Path.Combine(dir, "027_TrackControl", "App.config"));
        }

        public void Dispose()
        {
            AppDomain.Unload(_domain);
            File.Delete(_file);
        }
    }
}
