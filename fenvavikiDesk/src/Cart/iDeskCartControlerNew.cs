/*
 * Drives the cart screen. The controller builds an iDeskCartMainViewControlNew and wires its
 * buttons, radio buttons, payment combo and billing check box to handlers, then keeps the Dealer
 * and Order it is given. Setting Dealer fills the three combos with Item wrappers. Setting Order
 * copies its data into the boxes (ShowForm), and reading Order copies the boxes back into that
 * same object (ReadForm), so Dealer should be set before Order for the combos to find the order's
 * choices. The check* methods validate what was typed, and the program adds its own rules through
 * the CheckLoginPassword and CheckPromo events. iDeskCartLocalization fetches every text from the
 * translator once per Localize call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using fenvavik.iDesk.Common;
using fenvavik.iDesk.Common.Interfaces;
using fenvavik.iDesk.Controls;
using fenvavik.OrderModel;
using fenvavik.utils.MultiLanguage;
using fenvavik.ViewInterfaces;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Asks the program whether the customer account (login and password) is valid; mesg: why not.
	/// </summary>
	public delegate bool CheckLoginPasswordEventHandler(string login, string password, ref string mesg);
	/// <summary>
	/// Asks the program to apply the promotion code to the order; mesg: the answer to show.
	/// </summary>
	public delegate bool CheckPromoEventHandler(string promoCode, ref string mesg);

	/// <summary>
	/// The cart: who the customer is, whether the order is picked up at a pick point or sent to
	/// an address (and how), the billing data, the payment method (the account of the customer
	/// for account payments, the acceptance of the bank terms for card payments) and the
	/// promotion code. The program reads the order back (Order) once the check* rules pass.
	/// </summary>
	public partial class iDeskCartControlerNew : IViewControlerBase, INavigable
	{
		/// <summary>
		/// Raised by the Next button, after the error label has been cleared.
		/// </summary>
		public event EventHandler ButtonRight1;
		/// <summary>
		/// Raised by the Back button.
		/// </summary>
		public event EventHandler ButtonRight2;
		/// <summary>
		/// Consulted by checkPaymentData only for account payments; with no handler attached, any
		/// nonempty login and password are accepted.
		/// </summary>
		public event CheckLoginPasswordEventHandler CheckLoginPassword;
		/// <summary>
		/// With no handler attached, every promotion code is reported as failed with an empty
		/// message.
		/// </summary>
		public event CheckPromoEventHandler CheckPromo;

		private iDeskCartMainViewControlNew view;
		private iDeskCartAppearanceNew appearance;
		private iDeskCartLocalization localization;
		private DiccionarioPlus translator;
		private iDeskMessageBoxControllerNew messageBoxControl;
		private string currencyFormat;
		private Order order;
		private Dealer dealer;
		/// <summary>
		/// While set, it locks the pick point combo and its search button even when picking is
		/// chosen; it takes effect through OnDelivery_Changed.
		/// </summary>
		private bool favouritePickPoint;

		/// <summary>
		/// Handlers are attached before Appearance and Localize run, so the view has its colours
		/// and texts once the constructor returns. The localization the pick point search uses is
		/// only created in Localize.
		/// </summary>
		public iDeskCartControlerNew(string imagesBasePath, DiccionarioPlus translator, iDeskCartAppearanceNew appearance, iDeskMessageBoxControllerNew messageBoxControl, string currencyFormat)
		{
			this.translator = translator;
			this.messageBoxControl = messageBoxControl;
			this.currencyFormat = currencyFormat;
			view = new iDeskCartMainViewControlNew();
			view.btnNext.Click += new EventHandler(OnButtonNext_Click);
			view.btnBack.Click += new EventHandler(OnButtonBack_Click);
			view.btnCheckPromo.Click += new EventHandler(OnButtonCheckPromo_Click);
			AttachPickPointSearch();
			view.rbPick.CheckedChanged += new EventHandler(OnDelivery_Changed);
			view.rbSend.CheckedChanged += new EventHandler(OnDelivery_Changed);
			view.cbPaymentMethod.SelectedIndexChanged += new EventHandler(OnPaymentMethod_Changed);
			view.chkBilling.CheckedChanged += new EventHandler(OnBilling_Changed);
			Appearance = appearance;
			Localize();
		}

		#region Properties
		public IAppearanceBase Appearance
		{
			get { return appearance; }
			set
			{
				// A null value is stored and leaves the view's colours and logos as they were. Any
				// type other than iDeskCartAppearanceNew makes the cast throw.
				appearance = (iDeskCartAppearanceNew)value;
				if (appearance != null)
				{
					view.BackColor = appearance.AppBackgroundColor.getColor();
					// Starts red; SetErrorText switches it to dark green for notices.
					view.lblError.ForeColor = Color.Red;
					view.gbCustomer.TabImage = AppearanceManager.LoadResourceBitmap(appearance.AppPestañaClientesLogo);
					// The account tab shares the customer tab's image object rather than loading
					// its own.
					view.gbAccount.TabImage = view.gbCustomer.TabImage;
					view.gbDelivery.TabImage = AppearanceManager.LoadResourceBitmap(appearance.AppPestañaEntregaLogo);
					view.gbBilling.TabImage = AppearanceManager.LoadResourceBitmap(appearance.AppPestañaFacturacionLogo);
					view.gbPayment.TabImage = AppearanceManager.LoadResourceBitmap(appearance.AppPestañaPagoLogo);
					view.gbPromo.TabImage = AppearanceManager.LoadResourceBitmap(appearance.AppPestañaPromoLogo);
				}
			}
		}

		public ContainerControl Control
		{
			get { return view; }
		}

		public bool Visible
		{
			get { return view.Visible; }
		}

		/// <summary>
		/// The dealer's pick points, delivery methods and payment methods to choose from.
		/// </summary>
		public Dealer Dealer
		{
			get { return dealer; }
			set
			{
				dealer = value;
				// Each combo is cleared and, if values exist, its first entry is selected (see
				// Fill); a null dealer just empties all three. A choice shown from an order is
				// lost, so the order must be set again to reselect it.
				Fill(view.cbPickPoint, dealer != null ? dealer.PickPointList : null);
				Fill(view.cbDelivery, dealer != null ? dealer.DeliveryMethodList : null);
				Fill(view.cbPaymentMethod, dealer != null ? dealer.PaymentMethodList : null);
			}
		}

		/// <summary>
		/// The order with what the cart holds; setting it shows its data.
		/// </summary>
		public Order Order
		{
			get
			{
				// Every read writes the current box values into the same Order object the program
				// holds, so reading has side effects.
				ReadForm();
				return order;
			}
			set
			{
				// A null order leaves the boxes untouched, because ShowForm returns at once.
				order = value;
				ShowForm();
			}
		}

		public string Login
		{
			get { return view.tbxLogin.Text; }
		}

		public string Password
		{
			get { return view.tbxPassword.Text; }
		}

		/// <summary>
		/// The promotion code typed.
		/// </summary>
		public string PromotionCode
		{
			// Trimmed, so a code of only spaces is sent to CheckPromo as an empty string.
			get { return view.tbxPromoCode.Text.Trim(); }
		}

		/// <summary>
		/// The pick point is the one the settings fix: it can't be changed.
		/// </summary>
		public bool FavouritePickPoint
		{
			get { return favouritePickPoint; }
			set
			{
				favouritePickPoint = value;
				// Reapplied at once, so the pick point controls lock or unlock without waiting for
				// a radio button to change.
				OnDelivery_Changed(this, EventArgs.Empty);
			}
		}

		public bool ShowBillingData
		{
			get { return view.gbBilling.Visible; }
			set { view.gbBilling.Visible = value; }
		}

		public bool ShowDeliveryData
		{
			get { return view.gbDelivery.Visible; }
			set { view.gbDelivery.Visible = value; }
		}
		#endregion

		#region Methods
		public void Show()
		{
			view.Show();
		}

		public void Hide()
		{
			view.Hide();
		}

		public void Localize()
		{
			// A new localization object replaces the old one, so the next pick point search gets
			// the current language too.
			localization = new iDeskCartLocalization(translator);
			view.gbCustomer.Text = localization.CustomerData;
			view.gbDelivery.Text = localization.DeliveryData;
			view.gbBilling.Text = localization.BillingData;
			view.gbPayment.Text = localization.PaymentData;
			view.gbAccount.Text = localization.AccountData;
			view.gbPromo.Text = localization.PromoData;
			view.rbPick.Text = localization.Pick;
			view.rbSend.Text = localization.Send;
			view.chkBilling.Text = localization.Billing;
			view.chkTermsOfUse.Text = localization.TermsOfUse;
			view.btnCheckPromo.Text = localization.CheckPromo;
			view.btnSearchPickPoint.Text = localization.SearchPickPoint;
			view.btnNext.Text = localization.Next;
			view.btnBack.Text = localization.Back;
			// FieldLabels and FieldLiterals share their indexes, which are set by the Field calls
			// in the view's constructor; for example, index 7 is the login label and gets the
			// CartLogin literal.
			for (int i = 0; i < view.FieldLabels.Length; i++)
				view.FieldLabels[i].Text = translator.Literal(iDeskCartMainViewControlNew.FieldLiterals[i]);
		}

		/// <summary>
		/// Clears what was typed for a new order.
		/// </summary>
		public void Reset()
		{
			// TextBoxes holds every box, login and password included, so the account data is
			// cleared as well.
			foreach (TextBox box in view.TextBoxes)
				box.Text = "";
			view.chkBilling.Checked = false;
			view.chkTermsOfUse.Checked = false;
			// An empty notice also resets the label's colour to dark green.
			SetErrorText("", true);
			RestartPromoControlsStatus();
		}

		/// <summary>
		/// ok: the text is a notice, else an error.
		/// </summary>
		public void SetErrorText(string text, bool ok)
		{
			view.lblError.ForeColor = ok ? Color.DarkGreen : Color.Red;
			view.lblError.Text = text;
		}

		public void UpdatePromoResults(bool ok, string message)
		{
			view.lblPromoResult.ForeColor = ok ? Color.DarkGreen : Color.Red;
			view.lblPromoResult.Text = message;
		}

		public void RestartPromoControlsStatus()
		{
			view.tbxPromoCode.Text = "";
			view.lblPromoResult.Text = "";
		}

		public void SetComboPaymentMethodEnabled(bool enabled)
		{
			view.cbPaymentMethod.Enabled = enabled;
		}

		public void SetComboPaymentMethod(PaymentMethod paymentMethod)
		{
			// A null method, or one not in the combo, falls back to the first entry (see IndexOf).
			view.cbPaymentMethod.SelectedIndex = IndexOf(view.cbPaymentMethod, paymentMethod);
		}

		/// <summary>
		/// The only payment there is (the order is saved to disc): its name and description.
		/// </summary>
		public void TraducirFormaPago(string name, string description)
		{
			view.lblPaymentInfo.Text = name + "\r\n" + description;
			// Hiding the combo changes checkPaymentData: with nothing selected, the check then
			// passes.
			view.cbPaymentMethod.Visible = false;
		}

		/// <summary>
		/// Without the web services: no customer account and no promotion code.
		/// </summary>
		public void HideInfoPanels23()
		{
			view.gbAccount.Visible = false;
			view.gbPromo.Visible = false;
		}

		/// <summary>
		/// Card payments need the bank terms accepted.
		/// </summary>
		public bool checkPaymentDataTermOfUse()
		{
			// Non-card payments, and no selection at all, pass whatever the check box says.
			return !IsCardPayment() || view.chkTermsOfUse.Checked;
		}

		/// <summary>
		/// A payment method is chosen; payments charged to the customer's account need a valid
		/// login and password.
		/// </summary>
		public bool checkPaymentData()
		{
			PaymentMethod payment = SelectedPayment();
			if (payment == null)
				return !view.cbPaymentMethod.Visible;
			if (!IsAccountPayment(payment))
				return true;
			// An empty login or password fails without a message, and the error label keeps
			// whatever it showed. These values are not trimmed, so a single space passes this
			// test.
			if (Login == "" || Password == "")
				return false;
			string mesg = "";
			// A refusing handler's mesg is shown in red in the error label.
			if (CheckLoginPassword != null && !CheckLoginPassword(Login, Password, ref mesg))
			{
				SetErrorText(mesg, false);
				return false;
			}
			return true;
		}

		/// <summary>
		/// First name, last name and a telephone or an e-mail; an e-mail given must be one.
		/// </summary>
		public bool checkCustomerData()
		{
			if (Empty(view.tbxFirstName) || Empty(view.tbxLastName))
				return false;
			if (Empty(view.tbxPhone) && Empty(view.tbxEmail))
				return false;
			string email = view.tbxEmail.Text.Trim();
			return email == "" || (email.IndexOf('@') > 0 && email.LastIndexOf('.') > email.IndexOf('@'));
		}

		/// <summary>
		/// Billing asked for: name and tax number.
		/// </summary>
		public bool checkBillingData()
		{
			// Without the check box, the billing boxes are ignored, and ReadForm then sets
			// order.Billing to null.
			return !view.chkBilling.Checked || (!Empty(view.tbxBillingName) && !Empty(view.tbxBillingNIF));
		}

		/// <summary>
		/// An order picked up needs its pick point.
		/// </summary>
		public bool checkPickpointSelected()
		{
			// Fill selects the first entry, so this only fails when the dealer has no pick points.
			return !view.rbPick.Checked || view.cbPickPoint.SelectedItem != null;
		}

		/// <summary>
		/// An order sent needs the address, postal code and city.
		/// </summary>
		public bool checkAddressData()
		{
			return !view.rbSend.Checked || (!Empty(view.tbxAddress) && !Empty(view.tbxPostalCode) && !Empty(view.tbxCity));
		}

		/// <summary>
		/// The Payback card tab (PestañaPayback) is not shown: the program gives the cart no Payback
		/// settings, so there is no card number to check.
		/// </summary>
		public bool checkPaybackData()
		{
			return true;
		}
		#endregion

		#region Private
		private static bool Empty(TextBox box)
		{
			return box.Text.Trim() == "";
		}

		private PaymentMethod SelectedPayment()
		{
			// Entries are the Item wrappers made by Fill; the as-cast gives null when nothing is
			// selected.
			Item item = view.cbPaymentMethod.SelectedItem as Item;
			return item != null ? (PaymentMethod)item.Value : null;
		}

		private bool IsCardPayment()
		{
			PaymentMethod payment = SelectedPayment();
			return payment != null && (payment.PaymentType == PaymentMethod.enumPaymentMethod.TPV || payment.PaymentType == PaymentMethod.enumPaymentMethod.TPVM
				|| payment.PaymentType == PaymentMethod.enumPaymentMethod.CreditCard || payment.PaymentType == PaymentMethod.enumPaymentMethod.FENVAVIK_TPV);
		}

		/// <summary>
		/// Only these types charge the customer's account: they enable the account tab and require
		/// the login check.
		/// </summary>
		private static bool IsAccountPayment(PaymentMethod payment)
		{
			switch (payment.PaymentType)
			{
				case PaymentMethod.enumPaymentMethod.Credit:
				case PaymentMethod.enumPaymentMethod.CreditCustomer:
				case PaymentMethod.enumPaymentMethod.CreditCustomerPick:
				case PaymentMethod.enumPaymentMethod.CreditCustomerSend:
				case PaymentMethod.enumPaymentMethod.BalanceCustomer:
				case PaymentMethod.enumPaymentMethod.PAGAR_CARGAR_EN_CUENTA:
					return true;
			}
			return false;
		}

		/// <summary>
		/// A choice in a combo: the object and the text it shows.
		/// </summary>
		private class Item
		{
			public object Value;
			public string Text;

			public override string ToString()
			{
				return Text;
			}
		}

		private static void Fill(ComboBox combo, Array values)
		{
			combo.Items.Clear();
			if (values == null)
				return;
			foreach (object value in values)
			{
				// Anything that is not a pick point or a delivery method is cast to PaymentMethod,
				// so other types throw here. A null name shows as an empty entry.
				string text = value is PickPoint ? ((PickPoint)value).PickPointName
					: value is DeliveryMethod ? ((DeliveryMethod)value).DeliveryName
					: ((PaymentMethod)value).PaymentMethodDescription;
				combo.Items.Add(new Item { Value = value, Text = text ?? "" });
			}
			// Selecting the first entry leaves every nonempty combo with a choice. It also raises
			// SelectedIndexChanged, which for the payment combo updates the terms box, the account
			// tab and the info label.
			if (combo.Items.Count > 0)
				combo.SelectedIndex = 0;
		}

		/// <summary>
		/// The place of the object in the combo, matched by identity or by its id.
		/// </summary>
		private static int IndexOf(ComboBox combo, object value)
		{
			// A null value skips the loop and is treated like a missed match. The value is cast to
			// the entry's type, so it must be of the same kind as the combo's entries.
			for (int i = 0; value != null && i < combo.Items.Count; i++)
			{
				object item = ((Item)combo.Items[i]).Value;
				if (item == value
					|| (item is PickPoint && ((PickPoint)item).PickPointInternalID == ((PickPoint)value).PickPointInternalID)
					|| (item is DeliveryMethod && ((DeliveryMethod)item).DeliveryID == ((DeliveryMethod)value).DeliveryID)
					|| (item is PaymentMethod && ((PaymentMethod)item).PaymentInternalID == ((PaymentMethod)value).PaymentInternalID))
					return i;
			}
			// With no match, the first entry is chosen, or -1 (no selection) for an empty combo.
			// For example, an order whose pick point is not among the dealer's shows the dealer's
			// first pick point.
			return combo.Items.Count > 0 ? 0 : -1;
		}

		private void ShowForm()
		{
			if (order == null)
				return;
			// A missing customer shows empty boxes, without attaching a Customer to the order.
			Customer customer = order.Customer ?? new Customer();
			view.tbxFirstName.Text = customer.CustomerFirstName ?? "";
			view.tbxLastName.Text = customer.CustomerLastName ?? "";
			view.tbxAddress.Text = customer.CustomerAddress ?? "";
			view.tbxPostalCode.Text = customer.CustomerPostalCode ?? "";
			view.tbxCity.Text = customer.CustomerCity ?? "";
			view.tbxPhone.Text = customer.CustomerTelephoneNumber ?? "";
			view.tbxEmail.Text = customer.CustomerEmail ?? "";
			// Any PickOrSend other than "SEND" selects picking. "NONE" also disables the delivery
			// tab, and ReadForm then keeps "NONE".
			view.rbSend.Checked = order.PickOrSend == "SEND";
			view.rbPick.Checked = order.PickOrSend != "SEND";
			view.gbDelivery.Enabled = order.PickOrSend != "NONE";
			// These selections rely on Dealer having filled the combos; if it has not, each one
			// gets -1.
			view.cbPickPoint.SelectedIndex = IndexOf(view.cbPickPoint, order.PickPoint);
			view.cbDelivery.SelectedIndex = IndexOf(view.cbDelivery, order.DeliveryMethod);
			view.cbPaymentMethod.SelectedIndex = IndexOf(view.cbPaymentMethod, order.PaymentMethod);
			// The check box raises OnBilling_Changed, which enables the billing boxes. Without
			// billing, those boxes keep their earlier text.
			view.chkBilling.Checked = order.Billing != null;
			if (order.Billing != null)
			{
				view.tbxBillingName.Text = order.Billing.BillingCompanyName ?? "";
				view.tbxBillingNIF.Text = order.Billing.BillingNIF ?? "";
			}
			view.tbxPromoCode.Text = order.PromotionCode ?? "";
			ShowTotal();
			// Called directly because setting Checked to the value it already has raises no
			// CheckedChanged, which would leave the combos' enabled state stale.
			OnDelivery_Changed(this, EventArgs.Empty);
		}

		private void ReadForm()
		{
			if (order == null)
				return;
			// Unlike ShowForm, reading attaches a new Customer when the order has none.
			if (order.Customer == null)
				order.Customer = new Customer();
			order.Customer.CustomerFirstName = view.tbxFirstName.Text.Trim();
			order.Customer.CustomerLastName = view.tbxLastName.Text.Trim();
			order.Customer.CustomerAddress = view.tbxAddress.Text.Trim();
			order.Customer.CustomerPostalCode = view.tbxPostalCode.Text.Trim();
			order.Customer.CustomerCity = view.tbxCity.Text.Trim();
			order.Customer.CustomerTelephoneNumber = view.tbxPhone.Text.Trim();
			order.Customer.CustomerEmail = view.tbxEmail.Text.Trim();
			// A "NONE" order stays "NONE", whatever the radio buttons show.
			if (order.PickOrSend != "NONE")
				order.PickOrSend = view.rbSend.Checked ? "SEND" : "PICK";
			// The pick point and the delivery method are both stored, whichever delivery mode is
			// chosen, because each nonempty combo always has a selection.
			Item pick = view.cbPickPoint.SelectedItem as Item;
			if (pick != null)
			{
				order.PickPoint = (PickPoint)pick.Value;
				order.PickPointID = order.PickPoint.PickPointInternalID;
			}
			Item delivery = view.cbDelivery.SelectedItem as Item;
			if (delivery != null)
			{
				order.DeliveryMethod = (DeliveryMethod)delivery.Value;
				order.DeliveryID = (ulong)order.DeliveryMethod.DeliveryID;
			}
			PaymentMethod payment = SelectedPayment();
			if (payment != null)
			{
				order.PaymentMethod = payment;
				order.PaymentMethodID = payment.PaymentInternalID;
			}
			// Billing data is written only while the check box is ticked; otherwise any earlier
			// Billing object is dropped.
			if (view.chkBilling.Checked)
			{
				if (order.Billing == null)
					order.Billing = new Billing();
				order.Billing.BillingCompanyName = view.tbxBillingName.Text.Trim();
				order.Billing.BillingNIF = view.tbxBillingNIF.Text.Trim();
			}
			else
				order.Billing = null;
		}

		private void ShowTotal()
		{
			// currencyFormat is used as a composite format with the amount as {0}. Without it, an
			// amount of 12.5 shows as 12.50 under a culture that uses a dot as the decimal
			// separator.
			view.lblTotal.Text = order != null ? String.Format(currencyFormat ?? "{0:F}", order.OrderPriceAmount) : "";
		}

		private void OnDelivery_Changed(object sender, EventArgs e)
		{
			// The pick point combo and its search button work only while picking is chosen and the
			// pick point is not fixed; the delivery combo works only while sending. Both radio
			// buttons call this, so it runs twice per switch.
			view.cbPickPoint.Enabled = view.rbPick.Checked && !favouritePickPoint;
			view.btnSearchPickPoint.Enabled = view.cbPickPoint.Enabled;
			view.cbDelivery.Enabled = view.rbSend.Checked;
		}

		/// <summary>
		/// The delivery tab's button opens the pick point search (iDeskCartControlerNew.PickPointSearch.cs).
		/// </summary>
		partial void AttachPickPointSearch();

		private void OnPaymentMethod_Changed(object sender, EventArgs e)
		{
			// The terms box shows only for card payments, and the account tab is enabled only for
			// account payments.
			view.chkTermsOfUse.Visible = IsCardPayment();
			PaymentMethod payment = SelectedPayment();
			view.gbAccount.Enabled = payment != null && IsAccountPayment(payment);
			view.lblPaymentInfo.Text = payment != null ? (payment.PaymentInstructions ?? "") : "";
		}

		private void OnBilling_Changed(object sender, EventArgs e)
		{
			view.tbxBillingName.Enabled = view.chkBilling.Checked;
			view.tbxBillingNIF.Enabled = view.chkBilling.Checked;
		}

		private void OnButtonCheckPromo_Click(object sender, EventArgs e)
		{
			string mesg = "";
			// ShowTotal rereads order.OrderPriceAmount, so an amount the handler changed shows at
			// once, even when the code is refused.
			bool ok = CheckPromo != null && CheckPromo(PromotionCode, ref mesg);
			UpdatePromoResults(ok, mesg);
			ShowTotal();
		}

		private void OnButtonNext_Click(object sender, EventArgs e)
		{
			// The previous message is cleared before the program validates again.
			SetErrorText("", true);
			if (ButtonRight1 != null)
				ButtonRight1(sender, e);
		}

		private void OnButtonBack_Click(object sender, EventArgs e)
		{
			if (ButtonRight2 != null)
				ButtonRight2(sender, e);
		}
		#endregion
	}

	/// <summary>
	/// Texts of the cart, from the translator.
	/// </summary>
	public class iDeskCartLocalization
	{
		/// <summary>
		/// Each field is looked up by key once, in the constructor; a language change needs a new
		/// instance, which Localize creates.
		/// </summary>
		public string CustomerData, AccountData, DeliveryData, BillingData, PaymentData, PromoData, Pick, Send, Billing, TermsOfUse, CheckPromo, Next, Back;
		/// <summary>
		/// The pick point search: its buttons (continue, cancel), tabs, criteria and grid columns,
		/// and the shop's data (LocalePickPointPattern: {0} address, {1} postal code, {2} town,
		/// {3} area, {4} e-mail, {5} telephone, {6} instructions; {CRLF} a new line).
		/// </summary>
		public string SearchPickPoint, LocaleButtonRight1, LocaleButtonRight2, LocaleSearchTabCriterio, LocaleSearchTabResultado, LocaleCountry, LocaleProvince,
			LocalePostalCode, LocaleCity, LocalePickPoint, LocalePickPointPattern, LocalePickPointCostDescription;

		public iDeskCartLocalization(DiccionarioPlus translator)
		{
			CustomerData = translator.Literal("CartCustomerData");
			AccountData = translator.Literal("CartAccountData");
			PromoData = translator.Literal("CartPromoData");
			DeliveryData = translator.Literal("CartDeliveryData");
			BillingData = translator.Literal("CartBillingData");
			PaymentData = translator.Literal("CartPaymentData");
			Pick = translator.Literal("CartPick");
			Send = translator.Literal("CartSend");
			Billing = translator.Literal("CartBilling");
			TermsOfUse = translator.Literal("CartAcceptBankData");
			CheckPromo = translator.Literal("CartCheckPromo");
			Next = translator.Literal("next");
			Back = translator.Literal("back");
			SearchPickPoint = translator.Literal("CartSearchPickPoint");
			LocaleButtonRight1 = translator.Literal("accept");
			LocaleButtonRight2 = translator.Literal("cancel");
			LocaleSearchTabCriterio = translator.Literal("CartSearchCriteria");
			LocaleSearchTabResultado = translator.Literal("CartSearchResult");
			LocaleCountry = translator.Literal("CartCountry");
			LocaleProvince = translator.Literal("CartProvince");
			LocalePostalCode = translator.Literal("CartPostalCode");
			LocaleCity = translator.Literal("CartCity");
			LocalePickPoint = translator.Literal("CartPickPointName");
			LocalePickPointPattern = translator.Literal("CartPickPointPattern");
			LocalePickPointCostDescription = translator.Literal("CartPickPointCost");
		}
	}

	/// <summary>
	/// The cart screen: one tab (PestañaBaseNew) each for the customer, the account, the delivery,
	/// the billing, the payment and the promotion code.
	/// </summary>
	public class iDeskCartMainViewControlNew : UserControl
	{
		/// <summary>
		/// Each position matches the index argument of a Field call and a slot of FieldLabels, so a
		/// new field needs its literal at the same position.
		/// </summary>
		internal static readonly string[] FieldLiterals = new string[] { "CartFirstName", "CartLastName", "CartAddress", "CartPostalCode", "CartCity",
			"CartPhone", "CartEmail", "CartLogin", "CartPassword", "CartBillingName", "CartBillingNIF", "CartPromoCode" };

		public PestañaBaseNew gbCustomer, gbAccount, gbDelivery, gbBilling, gbPayment, gbPromo;
		public TextBox tbxFirstName, tbxLastName, tbxAddress, tbxPostalCode, tbxCity, tbxPhone, tbxEmail;
		public TextBox tbxLogin, tbxPassword, tbxBillingName, tbxBillingNIF, tbxPromoCode;
		public RadioButton rbPick, rbSend;
		public ComboBox cbPickPoint, cbDelivery, cbPaymentMethod;
		public CheckBox chkBilling, chkTermsOfUse;
		public Label lblPaymentInfo, lblPromoResult, lblError, lblTotal;
		public Button btnCheckPromo, btnNext, btnBack, btnSearchPickPoint;
		/// <summary>
		/// Each slot is filled by Field at the index it is given.
		/// </summary>
		internal Label[] FieldLabels;
		internal TextBox[] TextBoxes;
		/// <summary>
		/// Only hides or shows the promo tab. HideInfoPanels23 hides the same tab directly, without
		/// changing this flag.
		/// </summary>
		private bool usePromo = true;

		/// <summary>
		/// Positions are absolute pixels in a 1000 by 528 area. Customer, account and promo sit in
		/// the left column at x 8; delivery, billing, payment and the total sit in the right column
		/// at x 496. Content in each tab starts below its 24 px tab.
		/// </summary>
		public iDeskCartMainViewControlNew()
		{
			FieldLabels = new Label[FieldLiterals.Length];
			gbCustomer = Group(8, 8, 480, 260);
			tbxFirstName = Field(gbCustomer, 0, 24);
			tbxLastName = Field(gbCustomer, 1, 56);
			tbxAddress = Field(gbCustomer, 2, 88);
			tbxPostalCode = Field(gbCustomer, 3, 120);
			tbxCity = Field(gbCustomer, 4, 152);
			tbxPhone = Field(gbCustomer, 5, 184);
			tbxEmail = Field(gbCustomer, 6, 216);
			gbAccount = Group(8, 276, 480, 96);
			tbxLogin = Field(gbAccount, 7, 24);
			tbxPassword = Field(gbAccount, 8, 56);
			tbxPassword.PasswordChar = '*';
			gbDelivery = Group(496, 8, 496, 120);
			rbPick = new RadioButton();
			rbPick.SetBounds(8, 24, 120, 24);
			cbPickPoint = Combo(gbDelivery, 136, 24);
			// Narrowed so the search button fits at x 376: 136 + 232 = 368, which leaves 8 px.
			cbPickPoint.Width = 232;
			btnSearchPickPoint = new Button();
			btnSearchPickPoint.SetBounds(376, 22, 108, 28);
			gbDelivery.Controls.Add(btnSearchPickPoint);
			rbSend = new RadioButton();
			rbSend.SetBounds(8, 64, 120, 24);
			cbDelivery = Combo(gbDelivery, 136, 64);
			// Both radio buttons share gbDelivery as their parent, so checking one unchecks the
			// other.
			gbDelivery.Controls.AddRange(new Control[] { rbPick, rbSend });
			gbBilling = Group(496, 136, 496, 128);
			chkBilling = new CheckBox();
			chkBilling.SetBounds(8, 26, 400, 24);
			gbBilling.Controls.Add(chkBilling);
			tbxBillingName = Field(gbBilling, 9, 52);
			tbxBillingNIF = Field(gbBilling, 10, 84);
			gbPayment = Group(496, 272, 496, 128);
			cbPaymentMethod = Combo(gbPayment, 8, 24);
			lblPaymentInfo = NewLabel(gbPayment, 8, 56, 480, 36);
			chkTermsOfUse = new CheckBox();
			chkTermsOfUse.SetBounds(8, 96, 480, 24);
			// Hidden until a card payment is chosen (see OnPaymentMethod_Changed).
			chkTermsOfUse.Visible = false;
			gbPayment.Controls.Add(chkTermsOfUse);
			gbPromo = Group(8, 380, 480, 96);
			tbxPromoCode = Field(gbPromo, 11, 24);
			btnCheckPromo = new Button();
			btnCheckPromo.SetBounds(8, 56, 140, 28);
			gbPromo.Controls.Add(btnCheckPromo);
			lblPromoResult = NewLabel(gbPromo, 156, 56, 316, 36);
			lblTotal = NewLabel(this, 496, 408, 496, 28);
			lblTotal.Font = new Font(Font, FontStyle.Bold);
			lblError = NewLabel(this, 8, 484, 700, 40);
			btnBack = new Button();
			btnBack.SetBounds(716, 484, 132, 36);
			btnNext = new Button();
			btnNext.SetBounds(856, 484, 132, 36);
			Controls.AddRange(new Control[] { btnBack, btnNext });
			// Lists the boxes in FieldLiterals order; Reset clears every box in it.
			TextBoxes = new TextBox[] { tbxFirstName, tbxLastName, tbxAddress, tbxPostalCode, tbxCity, tbxPhone, tbxEmail, tbxLogin, tbxPassword,
				tbxBillingName, tbxBillingNIF, tbxPromoCode };
			Size = new Size(1000, 528);
			BackColor = Color.White;
		}

		/// <summary>
		/// The promotion code can be typed.
		/// </summary>
		public bool UsePromo
		{
			get { return usePromo; }
			set
			{
				usePromo = value;
				gbPromo.Visible = value;
			}
		}

		private PestañaBaseNew Group(int x, int y, int width, int height)
		{
			PestañaBaseNew box = new PestañaBaseNew();
			box.SetBounds(x, y, width, height);
			Controls.Add(box);
			return box;
		}

		private TextBox Field(Control parent, int index, int y)
		{
			// The label sits at x 8 and 3 px lower than the box so its text lines up; the box sits
			// at x 160 and is 300 wide.
			FieldLabels[index] = NewLabel(parent, 8, y + 3, 150, 24);
			TextBox box = new TextBox();
			box.SetBounds(160, y, 300, 24);
			parent.Controls.Add(box);
			return box;
		}

		private static ComboBox Combo(Control parent, int x, int y)
		{
			ComboBox combo = new ComboBox();
			combo.DropDownStyle = ComboBoxStyle.DropDownList;
			combo.SetBounds(x, y, 340, 24);
			parent.Controls.Add(combo);
			return combo;
		}

		private static Label NewLabel(Control parent, int x, int y, int width, int height)
		{
			Label label = new Label();
			label.SetBounds(x, y, width, height);
			parent.Controls.Add(label);
			return label;
		}
	}
}
