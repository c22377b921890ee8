/*
 * Builds the order summary screen in code and fills it from an Order: job lines, subtotal,
 * delivery, discount, total, receiver and payment. The controller owns one view, wires its three
 * buttons once in the constructor, and redraws whenever Order, UsePromo, UsePromoByOrder or the
 * language is set. The same view works in two modes told apart by the popup field: embedded, where
 * Next and Back raise ButtonRight1 and ButtonRight2, and inside ShowPopup's modal window, where
 * Next starts confirmation and Back cancels. ShowPopup moves the view into the window and gives it
 * back to its former parent when the window closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using fenvavik.iDesk.Common;
using fenvavik.iDesk.Common.Interfaces;
using fenvavik.OrderModel;
using fenvavik.utils.MultiLanguage;
using fenvavik.ViewInterfaces;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Raised with no arguments, and only while the popup is open; with no handler attached, Next
	/// confirms on its own.
	/// </summary>
	public delegate void SummaryConfirmedEventHandler();

	/// <summary>
	/// The summary of the order before it is paid: its number and name, one line per job, the
	/// delivery cost, the promotion discount and the total, who receives it and how it is paid.
	/// ShowPopup shows it in a window for the customer to confirm: Confirm raises
	/// SummaryConfirmed, and the program answers ConfirmSummary (saved) or CancelSummary.
	/// </summary>
	public class iDeskSummaryControlerNew : IViewControlerBase, INavigable
	{
		/// <summary>
		/// ButtonRight1 and ButtonRight2 are raised by Next and Back only when no popup is open.
		/// </summary>
		public event EventHandler ButtonRight1;
		public event EventHandler ButtonRight2;
		public event EventHandler ButtonPrintClick;
		public event SummaryConfirmedEventHandler SummaryConfirmed;

		private iDeskSummaryViewNew view;
		private iDeskSummaryAppearanceNew appearance;
		private DiccionarioPlus translator;
		private string currencyFormat;
		private string imagesBasePath;
		private Order order;
		private Job[] promoJobList;
		/// <summary>
		/// Non-null only while ShowPopup's window is open; SetButtonTexts and the button handlers
		/// read it to pick the popup or the embedded behaviour.
		/// </summary>
		private Form popup;
		private bool usePromo;
		private bool usePromoByOrder;

		public iDeskSummaryControlerNew(string imagesBasePath, DiccionarioPlus translator, iDeskSummaryAppearanceNew appearance, string currencyFormat)
		{
			this.imagesBasePath = imagesBasePath;
			this.translator = translator;
			// A null or empty format falls back to fixed-point, which under the invariant culture
			// gives two decimals: 12.5 shows as 12.50.
			this.currencyFormat = string.IsNullOrEmpty(currencyFormat) ? "{0:F}" : currencyFormat;
			view = new iDeskSummaryViewNew();
			view.btnNext.Click += new EventHandler(OnButtonNext_Click);
			view.btnBack.Click += new EventHandler(OnButtonBack_Click);
			view.btnPrint.Click += new EventHandler(OnButtonPrint_Click);
			// Set through the property so LoadAppearance runs; Localize comes after translator is
			// stored above because it reads every text from it.
			Appearance = appearance;
			Localize();
		}

		#region Properties
		public IAppearanceBase Appearance
		{
			get { return appearance; }
			set
			{
				// Any other IAppearanceBase kind throws InvalidCastException here; null passes the
				// cast, and LoadAppearance then leaves the view's colours alone.
				appearance = (iDeskSummaryAppearanceNew)value;
				LoadAppearance();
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

		public Order Order
		{
			get { return order; }
			set
			{
				order = value;
				ShowOrder();
			}
		}

		/// <summary>
		/// The jobs the promotion was worked out on (the order's jobs before the promotion).
		/// </summary>
		public Job[] PromoJobList
		{
			get { return promoJobList; }
			// Only stored; unlike UsePromo, setting it does not redraw.
			set { promoJobList = value; }
		}

		/// <summary>The promotion discounts the jobs.</summary>
		public bool UsePromo
		{
			get { return usePromo; }
			// Every set redraws, even when the value is unchanged.
			set { usePromo = value; ShowOrder(); }
		}

		/// <summary>The promotion code discounts the whole order.</summary>
		public bool UsePromoByOrder
		{
			get { return usePromoByOrder; }
			set { usePromoByOrder = value; ShowOrder(); }
		}

		public bool PrintButtonVisible
		{
			get { return view.btnPrint.Visible; }
			set { view.btnPrint.Visible = value; }
		}

		public bool ShowGoBack
		{
			get { return view.btnBack.Visible; }
			set { view.btnBack.Visible = value; }
		}

		public bool EnableGoBack
		{
			get { return view.btnBack.Enabled; }
			set { view.btnBack.Enabled = value; }
		}

		public bool EnableGoNext
		{
			get { return view.btnNext.Enabled; }
			set { view.btnNext.Enabled = value; }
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
			view.lblTitle.Text = translator.Literal("SummaryTitle");
			view.lblSubtotalText.Text = translator.Literal("SummarySubtotal");
			view.lblDeliveryText.Text = translator.Literal("SummaryDelivery");
			view.lblDiscountText.Text = translator.Literal("SummaryDiscount");
			view.lblTotalText.Text = translator.Literal("SummaryTotal");
			view.btnPrint.Text = translator.Literal("SummaryPrint");
			// The three columns exist because the view's constructor adds them; indexes 0 to 2 are
			// quantity, description and price.
			view.lvJobs.Columns[0].Text = translator.Literal("MoreProductsQuantity");
			view.lvJobs.Columns[1].Text = translator.Literal("MoreProductsDescription");
			view.lvJobs.Columns[2].Text = translator.Literal("SummaryPrice");
			SetButtonTexts();
			// On the first call, from the constructor, order is still null, so this only clears
			// the list and the order number.
			ShowOrder();
		}

		/// <summary>
		/// Shows the summary in a window until the customer confirms it (and the program saves the
		/// order: OK) or goes back (Cancel).
		/// </summary>
		public DialogResult ShowPopup()
		{
			// Kept before the view moves, because adding it to the window's controls takes it out
			// of its old parent.
			Control parent = view.Parent;
			// The using statement keeps its own reference, so setting popup to null below still
			// lets the window be disposed.
			using (popup = new Form())
			{
				popup.Text = translator.Literal("SummaryTitle");
				popup.StartPosition = FormStartPosition.CenterScreen;
				popup.ClientSize = view.Size;
				popup.FormBorderStyle = FormBorderStyle.FixedDialog;
				// Leaves no title-bar close button, so the view's buttons, through ClosePopup, are
				// how the window closes.
				popup.ControlBox = false;
				view.Dock = DockStyle.Fill;
				popup.Controls.Add(view);
				// Called after popup is set, so the buttons read SummaryConfirm and cancel.
				SetButtonTexts();
				view.Show();
				// Blocks until ClosePopup sets a result; the owner is the former parent's form, or
				// none when the view had no parent.
				DialogResult result = popup.ShowDialog(parent != null ? parent.FindForm() : null);
				// Removed before the form is disposed, since disposing a form also disposes the
				// controls it still holds.
				popup.Controls.Remove(view);
				popup = null;
				// With popup back to null, the buttons return to next and back.
				SetButtonTexts();
				if (parent != null)
					parent.Controls.Add(view);
				return result;
			}
		}

		/// <summary>The order was saved: the window closes with OK.</summary>
		public void ConfirmSummary()
		{
			ClosePopup(DialogResult.OK);
		}

		/// <summary>The order could not be saved: the window closes with Cancel.</summary>
		public void CancelSummary()
		{
			ClosePopup(DialogResult.Cancel);
		}
		#endregion

		#region Private
		private void ClosePopup(DialogResult result)
		{
			// Outside ShowPopup this does nothing, so ConfirmSummary and CancelSummary have no
			// effect there.
			if (popup != null)
			{
				popup.DialogResult = result;
				popup.Close();
			}
		}

		private void SetButtonTexts()
		{
			view.btnNext.Text = translator.Literal(popup != null ? "SummaryConfirm" : "next");
			view.btnBack.Text = translator.Literal(popup != null ? "cancel" : "back");
		}

		private string Money(double amount)
		{
			// With the default format, 7 becomes "7.00" and -3 becomes "-3.00".
			return String.Format(currencyFormat, amount);
		}

		/// <summary>
		/// The figures of the order: jobs not cancelled, delivery when it is sent, the discount when
		/// a promotion applies; the total is the order's amount, which holds them all.
		/// </summary>
		private void ShowOrder()
		{
			view.lvJobs.Items.Clear();
			if (order == null)
			{
				view.lblOrderNumber.Text = "";
				return;
			}
			view.lblOrderNumber.Text = order.DealerOrderNumber;
			view.lblProjectName.Text = order.EnvelopeName ?? "";
			// Only jobs that are not cancelled are listed and summed: jobs of 10.00 and 4.50 plus
			// a cancelled one of 3.00 give a subtotal of 14.50.
			double subtotal = 0;
			if (order.JobList != null)
				foreach (Job job in order.JobList)
				{
					if (job.StatusID == (int)Job.enumOrderStatus.ORDERSTATUS_CANCEL)
						continue;
					subtotal += job.JobPriceAmount;
					// For PRINT work the quantity column shows the prints requested, for other
					// work the job quantity.
					ListViewItem item = new ListViewItem((job.WorkType == "PRINT" ? job.PrintsRequested : job.JobQuantity).ToString());
					item.SubItems.Add(job.LocalProductCodeDescription ?? job.LocalProductCode ?? "");
					item.SubItems.Add(Money(job.JobPriceAmount));
					view.lvJobs.Items.Add(item);
				}
			// Delivery counts only when the order is sent and has a method: a cost of 5 plus an
			// extra of 1.5 shows 6.50, and a pick-up shows 0.00.
			double delivery = (order.PickOrSend == "SEND" && order.DeliveryMethod != null) ? order.DeliveryMethod.DeliveryCost + order.DeliveryExtraCost : 0;
			// Either promotion flag with a non-zero discount shows it negated, so a discount of 3
			// reads -3.00; otherwise both the amount and its caption are hidden.
			bool discount = (usePromo || usePromoByOrder) && order.PromotionDiscount != 0;
			view.lblSubtotal.Text = Money(subtotal);
			view.lblDelivery.Text = Money(delivery);
			view.lblDiscount.Text = discount ? Money(-order.PromotionDiscount) : "";
			view.lblDiscountText.Visible = discount;
			// The total is the amount stored on the order, not a sum of the figures above.
			view.lblTotal.Text = Money(order.OrderPriceAmount);

			string receiver = "";
			// A sent order shows three lines: the name, the address, then the postal code and
			// city; a sent order with no customer falls through to the pick-up point.
			if (order.PickOrSend == "SEND" && order.Customer != null)
				receiver = String.Format("{0} {1}\r\n{2}\r\n{3} {4}", order.Customer.CustomerFirstName, order.Customer.CustomerLastName,
					order.Customer.CustomerAddress, order.Customer.CustomerPostalCode, order.Customer.CustomerCity);
			else if (order.PickPoint != null)
				receiver = order.PickPoint.PickPointName;
			view.lblReceiver.Text = receiver;
			view.lblPayment.Text = order.PaymentMethod != null ? order.PaymentMethod.PaymentMethodDescription : "";
		}

		private void LoadAppearance()
		{
			// With no appearance the view keeps the white background and default fonts set in its
			// constructor.
			if (appearance == null)
				return;
			view.BackColor = appearance.AppBackgroundColor.getColor();
			// The shared style goes first so that the lines after it can override the order number
			// and project name labels; in the other order those overrides would be lost.
			foreach (Label label in new Label[] { view.lblTitle, view.lblOrderNumber, view.lblProjectName, view.lblReceiver, view.lblPayment })
			{
				label.Font = appearance.AppTextStyle1Font.getFont();
				label.ForeColor = appearance.AppTextStyle1Color.getColor();
			}
			view.lblOrderNumber.BackColor = appearance.AppOrderNumberPanelBackColor.getColor();
			view.lblOrderNumber.Font = appearance.AppOrderNumberPanelTextFont.getFont();
			view.lblOrderNumber.ForeColor = appearance.AppOrderNumberPanelTextColor.getColor();
			view.lblProjectName.Font = appearance.AppProjectNameLabelTextFont.getFont();
			view.lblProjectName.ForeColor = appearance.AppProjectNameLabelTextColor.getColor();
		}

		private void OnButtonNext_Click(object sender, EventArgs e)
		{
			if (popup != null)
			{
				// With no listener, Next confirms at once and the window closes with OK.
				if (SummaryConfirmed != null)
					SummaryConfirmed();
				else
					ConfirmSummary();
			}
			else if (ButtonRight1 != null)
				ButtonRight1(sender, e);
		}

		private void OnButtonBack_Click(object sender, EventArgs e)
		{
			// Back inside the popup always closes it with Cancel and raises no event.
			if (popup != null)
				CancelSummary();
			else if (ButtonRight2 != null)
				ButtonRight2(sender, e);
		}

		private void OnButtonPrint_Click(object sender, EventArgs e)
		{
			if (ButtonPrintClick != null)
				ButtonPrintClick(sender, e);
		}
		#endregion
	}

	/// <summary>
	/// The summary screen: the order's number and name, its jobs, the figures and the buttons.
	/// </summary>
	public class iDeskSummaryViewNew : UserControl
	{
		public Label lblTitle;
		public Label lblOrderNumber;
		public Label lblProjectName;
		public ListView lvJobs;
		public Label lblSubtotalText;
		public Label lblSubtotal;
		public Label lblDeliveryText;
		public Label lblDelivery;
		public Label lblDiscountText;
		public Label lblDiscount;
		public Label lblTotalText;
		public Label lblTotal;
		public Label lblReceiver;
		public Label lblPayment;
		public Button btnPrint;
		public Button btnBack;
		public Button btnNext;

		public iDeskSummaryViewNew()
		{
			lblTitle = NewLabel(16, 8, 600, 28);
			lblOrderNumber = NewLabel(16, 40, 300, 28);
			lblProjectName = NewLabel(324, 40, 300, 28);
			lvJobs = new ListView();
			lvJobs.SetBounds(16, 76, 600, 300);
			lvJobs.View = System.Windows.Forms.View.Details;
			lvJobs.Columns.Add("", 80);
			lvJobs.Columns.Add("", 380);
			lvJobs.Columns.Add("", 120, HorizontalAlignment.Right);
			lblSubtotalText = NewLabel(316, 384, 180, 24);
			lblSubtotal = NewLabel(496, 384, 120, 24);
			lblDeliveryText = NewLabel(316, 408, 180, 24);
			lblDelivery = NewLabel(496, 408, 120, 24);
			lblDiscountText = NewLabel(316, 432, 180, 24);
			lblDiscount = NewLabel(496, 432, 120, 24);
			lblTotalText = NewLabel(316, 456, 180, 28);
			lblTotal = NewLabel(496, 456, 120, 28);
			// A bold copy of the control's own font, so the total stands out from the other
			// amounts.
			lblTotal.Font = new Font(Font, FontStyle.Bold);
			lblReceiver = NewLabel(632, 76, 360, 96);
			lblPayment = NewLabel(632, 180, 360, 48);
			btnPrint = NewButton(632, 456);
			btnBack = NewButton(632, 500);
			btnNext = NewButton(816, 500);
			foreach (Label amount in new Label[] { lblSubtotal, lblDelivery, lblDiscount, lblTotal })
				amount.TextAlign = ContentAlignment.MiddleRight;
			Controls.AddRange(new Control[] { lblTitle, lblOrderNumber, lblProjectName, lvJobs, lblSubtotalText, lblSubtotal, lblDeliveryText, lblDelivery,
				lblDiscountText, lblDiscount, lblTotalText, lblTotal, lblReceiver, lblPayment, btnPrint, btnBack, btnNext });
			// Large enough for the rightmost button, which ends at 816 + 176 = 992 across and 500
			// + 36 = 536 down; ShowPopup sizes its window from this.
			Size = new Size(1000, 548);
			BackColor = Color.White;
		}

		private static Label NewLabel(int x, int y, int width, int height)
		{
			Label label = new Label();
			label.SetBounds(x, y, width, height);
			return label;
		}

		private static Button NewButton(int x, int y)
		{
			Button button = new Button();
			// Every button is 176 by 36; only its position differs.
			button.SetBounds(x, y, 176, 36);
			return button;
		}
	}
}
