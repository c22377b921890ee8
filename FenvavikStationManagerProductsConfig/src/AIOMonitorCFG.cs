/*
 * Holds the settings for monitoring an AIO file: its path, an on/off flag, a time value, and a
 * retry count with a delay between retries. Each is a get/set property with no validation.
 */
namespace Fenvavik.StationManager.ProductsConfig
{
	public class AIOMonitorCFG
	{
		private string pathFileAIO = "";
		private bool bActive = false;
		private int iTime = 60000;
		/// <summary>
		/// The retry count and the retry delay are set independently, and their setters accept any
		/// integer, including zero or negative values.
		/// </summary>
		private int iMaxReintentos = 5;
		private int iTimeReintentos = 1000;

        public string PathAIO
        {
            get { return this.pathFileAIO; }
            set { this.pathFileAIO = value; }
        }

        public bool Active
        {
            get { return this.bActive; }
            set { this.bActive = value; }
        }

        public int Time
        {
            get { return this.iTime; }
            set { this.iTime = value; }
        }

        public int Reintentos
        {
            get { return this.iMaxReintentos; }
            set { this.iMaxReintentos = value; }
        }

        public int TimeReintentos
        {
            get { return this.iTimeReintentos; }
            set { this.iTimeReintentos = value; }
        }
	}

}
