namespace fenvavik.utils.Image
{
	/// <summary>
	/// This class contains the command locales, this resides in the executing DLL
	/// </summary>
	 
	public class CommandLocales
	{
		public CommandLocales()
		{
		}

		/// <summary>
		/// Format strings take the command values as {0} and up. Changing the placeholders means
		/// changing the matching ToString.
		/// </summary>
		public static string LocaleRotation = "Rotación {0} grados";

		/// <summary>
		/// Ten placeholders, filled by ChangeColorIntensityCommand.ToString in R, G, B order per
		/// tonality.
		/// </summary>
		public static string LocaleColorIntensityCommand =
			"Balance Color Highlights[R={0},G={1},B={2}] MidTones[R={3},G={4},B={5}] Shadows[R={6},G={7},B={8}], Preserve Luminance {9}";
		
		public static string LocaleChangeBrightness = "Brillo {0}";

		public static string LocaleChangeContrast = "Contraste {0}";

		public static string LocaleChangeSaturation = "Saturación {0}";

		public static string LocaleChangeIntensity = "Intensidad {0}";
		
	}//end class
}//end namespace
