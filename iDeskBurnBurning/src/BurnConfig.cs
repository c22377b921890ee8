using System;

namespace iDeskBurn.Burning
{
	[Serializable]
	public class BurnConfig
	{
		public long MaxCD = 0;
		public long MaxDVD = 0;

        /// <summary>
        /// Decimal units: 700 MB is 700,000,000 bytes and 4.7 GB is 4,700,000,000, which is beyond
        /// int range, hence long.
        /// </summary>
        public BurnConfig()
        {
            // Poso 700MB com a tamany de l'estructura
            MaxCD = 700000000;
            // Poso 4.7GB com a tamany de l'estructura
            MaxDVD = 4700000000;
        }
	}
}
