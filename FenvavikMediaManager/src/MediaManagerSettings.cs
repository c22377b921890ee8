using System;
using System.IO;

namespace Fenvavik.MediaManager
{
    /// <summary>Connection settings of a Media Manager session: where the server listens
    /// and which executable starts it.</summary>
    public sealed class MediaManagerSettings
    {
        private string _address = "127.0.0.1";
        private int _portNumber = 8765;
        private int _timeout = 60000;
        private string _executablePath = Path.Combine(
                Path.GetDirectoryName(typeof(MediaManagerSettings).Assembly.Location),
                "MediaManagerServer.exe");

        /// <summary>Gets or sets the address the server listens on.</summary>
        public string Address {
            get { return _address; }
            set { _address = value; }
        }

        /// <summary>Gets or sets the port the server listens on.</summary>
        public int PortNumber {
            get { return _portNumber; }
            set { _portNumber = value; }
        }

        /// <summary>Gets or sets the time in milliseconds a request waits for its answer.</summary>
        public int Timeout {
            get { return _timeout; }
            set { _timeout = value; }
        }

        /// <summary>Gets or sets the path of the server executable.</summary>
        public string ExecutablePath {
            get { return _executablePath; }
            set { _executablePath = value; }
        }

        /// <summary>Creates a copy of these settings.</summary>
        public MediaManagerSettings Clone() {
            return (MediaManagerSettings)MemberwiseClone();
        }
    }
}
