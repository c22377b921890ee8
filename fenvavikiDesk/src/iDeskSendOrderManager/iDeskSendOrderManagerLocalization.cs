/*
 * Holds every text of the send order manager window as a public string field, one per translator
 * key. The controller builds it from its translator and passes it to the view's constructor. The
 * translator constructor reads each key once, so the fields are a copy taken at construction. A
 * later change of language in the translator reaches these texts only if a new instance is built.
 */
using fenvavik.utils.MultiLanguage;

namespace fenvavik.iDesk.iDeskSendOrderManager
{
	/// <summary>
	/// Texts of the send order manager window, read from the translator (literal = field name
	/// without "Locale"; accept and cancel for the buttons).
	/// </summary>
	public class iDeskSendOrderManagerLocalization
	{
		/// <summary>
		/// Each field starts as "", so an instance made with the parameterless constructor holds
		/// empty texts, never null.
		/// </summary>
		public string LocaleCancelSendOrder = "";
		public string LocaleCannotCancel_Error1 = "";
		public string LocaleCannotCancel_Error2 = "";
		public string LocaleCannotCancel_Error3 = "";
		public string LocaleCannotCancel_Error4 = "";
		public string LocaleCannotDuplicate_Error1 = "";
		public string LocaleCannotDuplicate_Error7 = "";
		public string LocaleCannotReadDB = "";
		public string LocaleCannotResend_Error1 = "";
		public string LocaleCannotResend_Error2 = "";
		public string LocaleCannotResend_Error3 = "";
		public string LocaleDuplicateOrder = "";
		public string LocaleDuplicating = "";
		/// <summary>
		/// The key of each field is a separate string literal in the constructor, not derived from
		/// the field name. Renaming a field such as this one leaves its key unchanged, and a key
		/// must match the translator's spelling exactly as written there.
		/// </summary>
		public string LocaleEstatistics_BytesPerSecond = "";
		public string LocaleEstatistics_BytesSended = "";
		public string LocaleEstatistics_EndTime = "";
		public string LocaleEstatistics_RemainingTime = "";
		public string LocaleEstatistics_StartTime = "";
		public string LocaleExportar = "";
		public string LocaleSelectOrder = "";
		public string LocaleSendOrderAdvancedSetup = "";
		public string LocaleSendOrderConfiguracion = "";
		public string LocaleSendOrderConfirmChangePaymentMethod = "";
		public string LocaleSendOrderConfirmPayCreditCart = "";
		public string LocaleSendOrderDelete = "";
		public string LocaleSendOrderEnvio = "";
		public string LocaleSendOrderFecha = "";
		public string LocaleSendOrderFiles = "";
		public string LocaleSendOrderHistorial = "";
		public string LocaleSendOrderOrder = "";
		public string LocaleSendOrderOrigen = "";
		public string LocaleSendOrderPago = "";
		public string LocaleSendOrderPaidOrChangePayment = "";
		public string LocaleSendOrderPendingPaid_Warning = "";
		public string LocaleSendOrderProjectName = "";
		public string LocaleSendOrderQuestion = "";
		public string LocaleSendOrderQuestionCancel = "";
		public string LocaleSendOrderQuestionDelete = "";
		public string LocaleSendOrderReprocess = "";
		public string LocaleSendOrderState = "";
		public string LocaleSendOrderTitle = "";
		public string LocaleSendOrderWarningDelete = "";
		public string LocaleSizeMB = "";
		/// <summary>
		/// The five proxy captions follow the same pattern as the rest. A proxy text added to the
		/// window needs both a field here and its own assignment in the translator constructor.
		/// </summary>
		public string LocaleUserConfigProxyAddress = "";
		public string LocaleUserConfigProxyPort = "";
		public string LocaleUserConfigProxyPwd = "";
		public string LocaleUserConfigProxyUser = "";
		public string LocaleUserConfigUseProxy = "";
		/// <summary>
		/// These two lower-case fields break the "Locale" prefix pattern. Their keys "accept" and
		/// "cancel" are the same ones the controller's AskUserToClose passes to the message box for
		/// its buttons.
		/// </summary>
		public string localeAceptar = "";
		public string localeCancelar = "";

		/// <summary>
		/// Leaves every text as the "" from its declaration. No translator is involved, so nothing
		/// can fail here.
		/// </summary>
		public iDeskSendOrderManagerLocalization()
		{
		}

		/// <summary>
		/// The translator must not be null. The first Literal call would otherwise throw a
		/// NullReferenceException and no instance would be returned. The assignments are
		/// independent of each other, so their order does not matter.
		/// </summary>
		public iDeskSendOrderManagerLocalization(DiccionarioPlus translator)
		{
			// Each field declared above gets exactly one assignment in this list. A new field left
			// out of it keeps "" even when the object is built with a translator.
			LocaleCancelSendOrder = translator.Literal("CancelSendOrder");
			LocaleCannotCancel_Error1 = translator.Literal("CannotCancel_Error1");
			LocaleCannotCancel_Error2 = translator.Literal("CannotCancel_Error2");
			LocaleCannotCancel_Error3 = translator.Literal("CannotCancel_Error3");
			LocaleCannotCancel_Error4 = translator.Literal("CannotCancel_Error4");
			LocaleCannotDuplicate_Error1 = translator.Literal("CannotDuplicate_Error1");
			LocaleCannotDuplicate_Error7 = translator.Literal("CannotDuplicate_Error7");
			LocaleCannotReadDB = translator.Literal("CannotReadDB");
			LocaleCannotResend_Error1 = translator.Literal("CannotResend_Error1");
			LocaleCannotResend_Error2 = translator.Literal("CannotResend_Error2");
			LocaleCannotResend_Error3 = translator.Literal("CannotResend_Error3");
			LocaleDuplicateOrder = translator.Literal("DuplicateOrder");
			LocaleDuplicating = translator.Literal("Duplicating");
			LocaleEstatistics_BytesPerSecond = translator.Literal("Estatistics_BytesPerSecond");
			LocaleEstatistics_BytesSended = translator.Literal("Estatistics_BytesSended");
			LocaleEstatistics_EndTime = translator.Literal("Estatistics_EndTime");
			LocaleEstatistics_RemainingTime = translator.Literal("Estatistics_RemainingTime");
			LocaleEstatistics_StartTime = translator.Literal("Estatistics_StartTime");
			LocaleExportar = translator.Literal("Exportar");
			LocaleSelectOrder = translator.Literal("SelectOrder");
			LocaleSendOrderAdvancedSetup = translator.Literal("SendOrderAdvancedSetup");
			LocaleSendOrderConfiguracion = translator.Literal("SendOrderConfiguracion");
			LocaleSendOrderConfirmChangePaymentMethod = translator.Literal("SendOrderConfirmChangePaymentMethod");
			LocaleSendOrderConfirmPayCreditCart = translator.Literal("SendOrderConfirmPayCreditCart");
			LocaleSendOrderDelete = translator.Literal("SendOrderDelete");
			LocaleSendOrderEnvio = translator.Literal("SendOrderEnvio");
			LocaleSendOrderFecha = translator.Literal("SendOrderFecha");
			LocaleSendOrderFiles = translator.Literal("SendOrderFiles");
			LocaleSendOrderHistorial = translator.Literal("SendOrderHistorial");
			LocaleSendOrderOrder = translator.Literal("SendOrderOrder");
			LocaleSendOrderOrigen = translator.Literal("SendOrderOrigen");
			LocaleSendOrderPago = translator.Literal("SendOrderPago");
			LocaleSendOrderPaidOrChangePayment = translator.Literal("SendOrderPaidOrChangePayment");
			LocaleSendOrderPendingPaid_Warning = translator.Literal("SendOrderPendingPaid_Warning");
			LocaleSendOrderProjectName = translator.Literal("SendOrderProjectName");
			LocaleSendOrderQuestion = translator.Literal("SendOrderQuestion");
			LocaleSendOrderQuestionCancel = translator.Literal("SendOrderQuestionCancel");
			LocaleSendOrderQuestionDelete = translator.Literal("SendOrderQuestionDelete");
			LocaleSendOrderReprocess = translator.Literal("SendOrderReprocess");
			LocaleSendOrderState = translator.Literal("SendOrderState");
			LocaleSendOrderTitle = translator.Literal("SendOrderTitle");
			LocaleSendOrderWarningDelete = translator.Literal("SendOrderWarningDelete");
			LocaleSizeMB = translator.Literal("SizeMB");
			LocaleUserConfigProxyAddress = translator.Literal("UserConfigProxyAddress");
			LocaleUserConfigProxyPort = translator.Literal("UserConfigProxyPort");
			LocaleUserConfigProxyPwd = translator.Literal("UserConfigProxyPwd");
			LocaleUserConfigProxyUser = translator.Literal("UserConfigProxyUser");
			LocaleUserConfigUseProxy = translator.Literal("UserConfigUseProxy");
			// Unlike the other keys, these two are lower case and do not repeat the field name
			// minus its prefix. Here the field is "localeAceptar" but the key is "accept".
			localeAceptar = translator.Literal("accept");
			localeCancelar = translator.Literal("cancel");
		}
	}
}
