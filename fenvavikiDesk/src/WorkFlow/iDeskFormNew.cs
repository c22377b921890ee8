/*
 * Extends the common base form by setting names, sizes and captions on its inherited title-bar
 * controls. It also raises DeviceChanged whenever Windows sends a device-change message.
 * Subscribers run on the window's thread inside WndProc, before the base form's own message
 * handling.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using fenvavik.CommonControls;

namespace fenvavik.iDesk
{
    public class iDeskForm : fenvavik.CommonControls.fenvavikForm	
	{
	    #region Private vars
	    private System.ComponentModel.Container components = null;
		#endregion private vars

		#region DEVICE_CHANGE

		/// <summary>
		/// Field order and the int widths must match the native volume-broadcast layout if this is
		/// ever marshalled from a message pointer.
		/// </summary>
		public struct DEV_BROADCAST_VOLUME
		{
			public int dbcv_size;
			public int dbcv_devicetype;
			public int dbcv_reserved;
			public int dbcv_unitmask;
		}
        
		public delegate void delegateDeviceChanged();
		public event delegateDeviceChanged DeviceChanged;


		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				case 0x0219:
					// Every branch, default included, raises the same event, so subscribers cannot
					// tell which kind of device event occurred.
					switch (m.WParam.ToInt32())
					{
						case 0x8000:
							if (DeviceChanged != null)
								DeviceChanged();
							break;
						case 0x8003:
							if (DeviceChanged != null) 
								DeviceChanged();
							break;
						case 0x8004:
							if (DeviceChanged != null)
								DeviceChanged();
							break;
						default:
							if (DeviceChanged != null) 
								DeviceChanged();
							break;
					}
					break;
			}
			// Runs for every message, so the base form's handling still happens after any
			// subscriber returns.
			base.WndProc(ref  m);
		}
		#endregion DEVICE_CHANGE



		#region Constructors

		public iDeskForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion Constructors

		#region Destructors

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion Destructors

		/// <summary>
		/// Layout is suspended so these size and location changes apply in one pass.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // pnlFormTop
            // 
            this.pnlFormTop.Name = "pnlFormTop";
            this.pnlFormTop.Size = new System.Drawing.Size(300, 30);
            // 
            // lblFormCaption
            // 
            this.lblFormCaption.Name = "lblFormCaption";
            this.lblFormCaption.Size = new System.Drawing.Size(61, 16);
            this.lblFormCaption.Text = "iDeskForm";
            // 
            // btnCloseForm
            // 
            this.btnCloseForm.Name = "btnCloseForm";
            // 
            // btnMaxForm
            // 
            this.btnMaxForm.Name = "btnMaxForm";
            // 
            // btnRestoreForm
            // 
            this.btnRestoreForm.Name = "btnRestoreForm";
            // 
            // btnMinimizeForm
            // 
            this.btnMinimizeForm.Location = new System.Drawing.Point(40, 0);
            this.btnMinimizeForm.Name = "btnMinimizeForm";
            // 
            // iDeskFormNew
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Name = "iDeskFormNew";
            this.Text = "iDeskForm";
            this.ResumeLayout(false);
		}
    }
}
