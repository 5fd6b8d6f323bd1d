/*
 * Holds a proxy mode, an optional WebProxy and optional login credentials.
 * ProxyService.FetchSettings creates these objects and SaveSettings writes them out.
 */
using System.Net;

namespace TrackControl.General.Services
{
    public class ProxySettings
    {
        private ProxyMode _mode;

        private WebProxy _proxy;

        private string _login;

        private string _password;

        public ProxyMode Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        public WebProxy Proxy
        {
            get { return _proxy; }
            set { _proxy = value; }
        }

        /// <summary>
        /// Login and password stay null, so IsUserAuthenticationNeeded is false for objects built
        /// this way.
        /// </summary>
        public ProxySettings(ProxyMode mode, WebProxy proxy)
        {
            _mode = mode;
            _proxy = proxy;
        }

        public ProxySettings(ProxyMode mode, WebProxy proxy, string login, string password)
        {
            _mode = mode;
            _proxy = proxy;
            _login = login;
            _password = password;
        }

        public string Login
        {
            get => _login;
            set => _login = value;
        }

        public string Password
        {
            get => _password;
            set => _password = value;
        }

        /// <summary>
        /// True only when both values contain non-whitespace text. For example, login "user" with
        /// password "  " gives false.
        /// </summary>
        public bool IsUserAuthenticationNeeded
                    => _login != null
                           && _login.Trim().Length != 0
                           && _password != null
                           && _password.Trim().Length != 0;
    }
}
