/*
 * Holds per-user settings: proxy use, address, port and credentials, a terms-of-use pre-accept
 * check flag, TPV popup and regular-expression options, and the last export path. The properties
 * only get and set, with no validation, so callers read back whatever was stored. ToString walks
 * the public properties by reflection and masks the proxy password.
 */
using System.Xml.Serialization;

namespace fenvavik.iDesk
{
	public class UserConfig
	{
        /// <summary>
        /// The proxy credentials have no initializer and stay null until they are set, so ToString
        /// prints them as NULL until then.
        /// </summary>
        private string proxyUser;
        private string proxyPassword;
        private bool useproxyServer = false;
        private string proxyServerAddress = "";
        /// <summary>
        /// The port starts at 0 and is not checked against the TCP port range when it is set.
        /// </summary>
        private int proxyServerPort = 0;
        private bool bShowTermsOfUsePreAcceptCkeck = false;

        private bool hideTPVPopups = false;
        private bool useTPVregex = false;
        /// <summary>
        /// The OK and KO patterns start empty and are kept as raw strings; nothing here compiles or
        /// validates them.
        /// </summary>
        private string regexTPVOK = "";
        private string regexTPVKO = "";

        private string lastExportedPath = "";

		public UserConfig()
		{
		}

        public bool UseProxyServer
        {
            get { return this.useproxyServer; }
            set { this.useproxyServer = value; }
        }
        
        public string ProxyServerAddress
        {
            set { this.proxyServerAddress = value; }
            get { return this.proxyServerAddress; }
        }
        
        public int ProxyServerPort
        {
            set { this.proxyServerPort = value; }
            get { return this.proxyServerPort; }
        }
		public string ProxyUser
		{
			get { return this.proxyUser; }
			set { this.proxyUser = value; }
		}
		public string ProxyPassword
		{
			get { return this.proxyPassword; }
			set { this.proxyPassword = value; }
		}

        public bool ShowTermsOfUsePreAcceptCkeck
        {
            get { return this.bShowTermsOfUsePreAcceptCkeck; }
            set { this.bShowTermsOfUsePreAcceptCkeck = value; }
        }

        public bool TPVHidePopups
        {            
	        get { return this.hideTPVPopups; }
	        set { this.hideTPVPopups = value; }
        }

        public bool UseTPVRegExp
        {
            get { return this.useTPVregex; }
            set { this.useTPVregex = value; }
        }

        public string TPVRegExpOK
        {
            get { return this.regexTPVOK; }
            set { this.regexTPVOK = value; }
        }

        public string TPVRegExpKO
        {
            get { return this.regexTPVKO; }
            set { this.regexTPVKO = value; }
        }

        public string LastExportedPath
        {
            get { return this.lastExportedPath; }
            set { this.lastExportedPath = value; }
        }

        public override string ToString()
        {
            string result = "UserConfig";
            try
            {
                result = "**************** UserConfig ***************\r\n";

                foreach (System.Reflection.PropertyInfo prop in this.GetType().GetProperties())
                {
                    // The password is replaced by asterisks only when it is non-null; a null
                    // password falls through to the NULL branch, so an unset password can be told
                    // apart from a set one.
                    if (prop.Name == "ProxyPassword" && prop.GetValue(this, null) != null)
                    {
                        result = result + prop.Name + ": ********";
                    }
                    else if (prop.GetValue(this, null) != null)
                    {
                        result = result + prop.Name + ": " + prop.GetValue(this, null).ToString();
                    }
                    else
                    {
                        result = result + prop.Name + ": NULL";
                    }
                    result += "\r\n";
                }
                // A closing rule of asterisks marks the end; if a getter throws, the catch returns
                // the partial text without this footer.
                result += "*******************************************";
            }
            catch
            {
            }
            return result;
        }
    }
}
