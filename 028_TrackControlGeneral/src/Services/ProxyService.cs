/*
 * Proxy settings are written to an XML file in the application data folder and read back as
 * ProxySettings. SaveSettings fills a fixed template, saves it, and then raises ProxyChanged with
 * the saved proxy. FetchSettings reads the same element names. It falls back to Nope mode when the
 * file cannot be loaded or when the Custom values fail validation.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;

namespace TrackControl.General.Services
{
    public static class ProxyService
    {
        private const string REPOSITORY_NAME = "Proxy.xml";

        /// <summary>
        /// Starts with an empty handler, so raising the event needs no null check even when nobody
        /// has subscribed.
        /// </summary>
        public static event Action<WebProxy> ProxyChanged = delegate { };

        public static void SaveSettings(ProxySettings settings)
        {
            var document = new XmlDocument();

            // Every element is in the template, so SelectSingleNode below always finds its node.
            // In modes other than Custom, Host, Port, Login and Password are saved empty.
            const string template = "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                                    + "<Proxy>"
                                    + "<Mode></Mode>"
                                    + "<Host></Host>"
                                    + "<Port></Port>"
                                    + "<Login></Login>"
                                    + "<Password></Password>"
                                    + "</Proxy>";

            document.LoadXml(template);
            document.DocumentElement.SelectSingleNode("Mode").InnerText = settings.Mode.ToString();
            if (settings.Mode == ProxyMode.Custom)
            {
                // Only the host name and port of the proxy address are stored. The scheme and path
                // are not written.
                document.DocumentElement.SelectSingleNode("Host").InnerText = settings.Proxy.Address.DnsSafeHost;
                document.DocumentElement.SelectSingleNode("Port").InnerText = settings.Proxy.Address.Port.ToString();
                document.DocumentElement.SelectSingleNode("Login").InnerText = settings.Login;
                document.DocumentElement.SelectSingleNode("Password").InnerText = settings.Password;
            }
            // The folder is created on the first save so that document.Save does not fail on a
            // missing directory.
            if (!Directory.Exists(Globals.APP_DATA))
            {
                Directory.CreateDirectory(Globals.APP_DATA);
            }
            document.Save(Path.Combine(Globals.APP_DATA, REPOSITORY_NAME));
            // Raised after the file is written, in every mode, with settings.Proxy passed as
            // given.
            ProxyChanged(settings.Proxy);
        }

        public static ProxySettings FetchSettings()
        {
            string filePath = Path.Combine(Globals.APP_DATA, REPOSITORY_NAME);
            // With no saved file, the result is Nope mode but still carries the global proxy
            // selection. An unreadable file, handled below, instead gives a null proxy.
            if (!File.Exists(filePath))
            {
                return new ProxySettings(ProxyMode.Nope, (WebProxy)GlobalProxySelection.Select);
            }

            var document = new XmlDocument();
            try
            {
                // Any load failure, such as malformed XML, is swallowed and treated as Nope with
                // no proxy.
                document.Load(filePath);
            }
            catch (Exception)
            {
                return new ProxySettings(ProxyMode.Nope, null);
            }

            ProxyMode mode = ProxyMode.Nope;
            XmlNode modeNode = document.DocumentElement.SelectSingleNode("Mode");
            // IsDefined checks the node text against the ProxyMode names, and only then is it
            // parsed. A missing or unknown Mode leaves Nope.
            if (modeNode != null
                && Enum.IsDefined(typeof(ProxyMode), modeNode.InnerText))
            {
                mode = (ProxyMode)Enum.Parse(typeof(ProxyMode), modeNode.InnerText, true);
            }

            switch (mode)
            {
                case ProxyMode.Default:
                {
                    return new ProxySettings(mode, (WebProxy)GlobalProxySelection.Select);
                }
                case ProxyMode.Custom:
                {
                    XmlNode hostNode = document.DocumentElement.SelectSingleNode("Host");
                    if (hostNode == null
                        || hostNode.InnerText.Trim().Length == 0)
                    {
                        return new ProxySettings(ProxyMode.Nope, null);
                    }
                        
                    XmlNode portNode = document.DocumentElement.SelectSingleNode("Port");
                    int portValue = -1;
                    if (portNode == null
                        || !int.TryParse(portNode.InnerText, out portValue))
                    {
                        return new ProxySettings(ProxyMode.Nope, null);
                    }
                        
                    // TryParse accepts any int, so this range check is what turns values such as
                    // 70000 or -1 into a Nope result with no proxy.
                    if (portValue < 0 || portValue > 65535)
                    {
                        return new ProxySettings(ProxyMode.Nope, null);
                    }
                        
                    XmlNode loginNode = document.DocumentElement.SelectSingleNode("Login");
                    XmlNode passNode = document.DocumentElement.SelectSingleNode("Password");
                    
                    // Credentials are attached only when both login and password are non-blank. If
                    // either is missing, the proxy is returned without them.
                    if (!IsLoginPasswordExist(loginNode, passNode))
                    {
                        return new ProxySettings(mode, new WebProxy(hostNode.InnerText, portValue));
                    }
                        
                    return new ProxySettings(mode, new WebProxy(hostNode.InnerText, portValue), loginNode.InnerText, passNode.InnerText);
                }
                // Covers Nope and any other mode, none of which carries a proxy.
                default:
                {
                    return new ProxySettings(mode, null);
                }
            }
        }

        /// <summary>
        /// Text that is only whitespace counts as absent, the same test
        /// ProxySettings.IsUserAuthenticationNeeded applies to its stored values.
        /// </summary>
        private static bool IsLoginPasswordExist(XmlNode loginNode, XmlNode passNode)
                        => loginNode != null
                               && loginNode.InnerText.Trim().Length != 0
                               && passNode != null
                               && passNode.InnerText.Trim().Length != 0;
    }
}
