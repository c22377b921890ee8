/*
 * Holds the user-facing texts of the preflight client and the application as public static strings
 * with English defaults, plus a shared translator. Traducir installs a new translator and passes
 * it this class's type. Code elsewhere reads the fields directly, so it sees whatever values they
 * hold at that moment.
 */
using Fenvavik.Util.Configuracion.Idiomas;
namespace AplicacionFenvavik.Idiomas
{
	public sealed class LiteralesAplicacion
	{
		/// <summary>
		/// Starts as the neutral translator, so the literals can be used before Traducir is ever
		/// called.
		/// </summary>
		public static ITraductor Traductor = TraductorNeutro.Traductor;
		private LiteralesAplicacion() {}
		public static void Traducir(ITraductor traductor)
		{
			// Assigned before translating, so the new translator stays installed even if
			// TraducirClase throws.
			Traductor = traductor;
			// Any failure is swallowed, so the literals keep the values they already had and
			// startup is not stopped by a translation problem.
			try
			{
				traductor.TraducirClase(typeof(LiteralesAplicacion));
			}
			catch
			{}
		}
		// PreFlight Client
		public static string PfCheckingOrder = "Checking your order, one moment please...";
		public static string PfCompleteWithErrors = "Complete with errors";
		public static string PfCompleteWithWarnings = "Complete with warnings";
		public static string PfErrorCaption = "Error";
		public static string PfInitializing = "Initializing";
		public static string PfLoadingAlbum = "Loading your album";
		public static string PfCheckingSheets = "Checking your album";
		public static string PfCheckingResources = "Checking resources";
		public static string PfComplete = "Complete";
		public static string PfErrorsFound = "Errors found";
		public static string PfSheetsChecked = "Sheets checked";
		public static string PfMissingResources = "Missing resources";
		public static string PfMissingFonts = "Missing fonts";
		public static string PfThisSheetIsOk = "This sheet is ok";
		public static string PfThisSheetHasErr = "This sheet has errors";
		public static string PfThisSheetHasWarn = "This sheet has warnings";
		public static string PfOk = "Ok";
		public static string PfSheets = "Sheets";
		public static string PfCancel = "Cancel";
		// Application
		public static string ApUnableToLoadOrder = "There was an error while loading your order.";
		public static string ApCannotContinue = "Cannot continue, the application will stop.";
	}
}
