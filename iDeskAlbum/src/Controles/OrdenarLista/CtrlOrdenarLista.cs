/*
 * A drop-down button that pops up a panel of six sort buttons. Clicking one reads that button's
 * Tag string and maps it through GetSortType and GetSortBy into a direction and a field. It then
 * raises SortList with a SortListEventArgs and closes the popup. Subscribers attach through
 * synchronized accessors on a private delegate field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace iDeskAlbum.Controles.OrdenarLista
{
	public enum SortType
	{
		/// <summary>
		/// ASCENDENCE shares ASC's value, so the two names compare equal.
		/// </summary>
		ASC, ASCENDENCE = ASC,
		DESC
	}

	public enum SortBy
	{
		DATE,
		SIZE,
		NAME
	}

	public delegate void SortListEventHandler(object sender, SortListEventArgs e);

	public partial class CtrlOrdenarLista : UserControl
	{
		public string ButtonText
		{
			set { this.btnOpenList.Text = value; }
		}

		private void btnOpenColorToolbar_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Point pntLocation = new Point(this.btnOpenList.Location.X, this.btnOpenList.Location.Y);
			pntLocation = base.PointToScreen(pntLocation);
			// Moves the point up by the panel height so the popup opens above the button; for
			// example, screen Y 500 with the 233-pixel panel gives Y 267.
			pntLocation.Offset(0, -this.panel1.Height);

			this.ultraPopupControlContainer1.Show();
			// Sets the position after Show, on the parent of the panel rather than on the panel
			// itself.
			this.ultraPopupControlContainer1.PopupControl.Parent.Location = pntLocation;
		}

		#region SortList evento
		private SortListEventHandler m_SortListEvent;
		public event SortListEventHandler SortList
		{
			// Synchronized locks the instance while the delegates are combined, so concurrent
			// subscribes and unsubscribes do not lose handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_SortListEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_SortListEvent -= value;
			}
		}
		#endregion

		private void OnButtonSort_Click(object sender, EventArgs e)
		{
			if (m_SortListEvent != null)
			{
				// A null Tag falls through to the default cases, which give ASC and NAME.
				SortType sortType = this.GetSortType((string)((Control)sender).Tag);
				SortBy sortBy = this.GetSortBy((string)((Control)sender).Tag);

				m_SortListEvent(this, new SortListEventArgs(sortType, sortBy));
			}

			// Closes the popup even when no handler is subscribed.
			this.ultraPopupControlContainer1.Close();
		}

		private SortType GetSortType(string tag)
		{
			string sort = tag;
			switch (sort)
			{
				case "SORT_SIZE_DESC":
					return SortType.DESC;

				case "SORT_SIZE_ASC":
					return SortType.ASC;

				case "SORT_NAME_DESC":
					return SortType.DESC;

				case "SORT_NAME_ASC":
					return SortType.ASC;

				case "SORT_DATE_DESC":
					return SortType.DESC;

				case "SORT_DATE_ASC":
					return SortType.ASC;

				// Any unknown tag sorts ascending.
				default:
					return SortType.ASC;
			}
		}

		private SortBy GetSortBy(string tag)
		{
			string sort = tag;
			switch (sort)
			{
				case "SORT_SIZE_DESC":
					return SortBy.SIZE;

				case "SORT_SIZE_ASC":
					return SortBy.SIZE;

				case "SORT_NAME_DESC":
					return SortBy.NAME;

				case "SORT_NAME_ASC":
					return SortBy.NAME;

				case "SORT_DATE_DESC":
					return SortBy.DATE;

				case "SORT_DATE_ASC":
					return SortBy.DATE;

				// Any unknown tag sorts by name.
				default:
					return SortBy.NAME;
			}
		}

		public CtrlOrdenarLista()
		{
			InitializeComponent();

			base.SetStyle(ControlStyles.UserPaint, true);
			base.SetStyle(ControlStyles.DoubleBuffer, true);
			base.SetStyle(ControlStyles.ResizeRedraw, true);
			base.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}
		private void ultraPopupControlContainer1_Opening(object sender, CancelEventArgs e)
		{
			
		}
	}
}
