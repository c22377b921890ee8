/*
 * Waits until the active burner unit holds a disc of the requested media type, which must also be
 * blank unless multisession was requested. StartWait does this on the caller's thread with a
 * retry/cancel message box. StartWaitThread instead runs RunWait on a background thread that
 * reports to a WaitForm through BeginInvoke and closes it when done. The worker and the form's
 * cancel handler share the cancel and result flags. Assign Locales before any check can fail,
 * because only LocaleInsert has a default text.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using GardeRio;

namespace iDeskBurn.Burning
{
	public class WaitController
	{
		private WaitForm wf;
		private GardeRio.Burn burner;
		private bool cancel;
		private MediaTypes actualType;
		private Thread runWait;
		private bool result;
		private BurnOptions parent;
		private bool multis;

        /// <summary>
        /// Only this prompt has a default, so the constructor can format it before Locales is
        /// assigned.
        /// </summary>
        public string LocaleInsert="Inserte un {0} virgen...";
        public string LocaleNoBlank;
        public string LocaleIncorrectDisk;
        public string LocaleNoDisk;

        private BurnFoldersLocalization locales;
        public BurnFoldersLocalization Locales
        {
            get{return locales;}
            set
            {
                locales=value;
                LocaleInsert=locales.LocaleInsert;
                LocaleNoBlank=locales.LocaleNoBlank;
                LocaleIncorrectDisk=locales.LocaleIncorrectDisk;
                LocaleNoDisk=locales.LocaleNoDisk;
                // The constructor always creates wf, so this branch also redraws the insert prompt
                // in the new language.
                if(wf!=null)
                {
                    wf.Locales=value;
                    wf.SetText(string.Format(LocaleInsert,actualType.ToString()));
                }
            }
        }

		public WaitController(GardeRio.Burn burn,MediaTypes mtype,BurnOptions par,bool multisession)
		{
			actualType=mtype;
			parent=par;
			wf=new WaitForm();
			wf.cancel.Click+=new System.EventHandler(this.cancel_Click);
			wf.TopMost=true;
            wf.SetText(string.Format(LocaleInsert,actualType.ToString()));
			wf.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			burner=burn;
			cancel=false;
			result=false;
			multis=multisession;
		}
		/// <summary>
		/// Returns true at once if the disc is already acceptable. Otherwise each Retry waits two
		/// seconds and checks again, and Cancel returns false. The local result hides the field of
		/// the same name, which this method never changes.
		/// </summary>
		public bool StartWait()
		{
			bool result=true;
            string error;
			if(!IsMediaReady(out error))
			{
				bool exit=true;
				do
				{
					exit=true;
					// OpenCDROM is called before every prompt, including on each retry.
					burner.OpenCDROM();
					if(MessageBox.Show(error,"",MessageBoxButtons.RetryCancel,MessageBoxIcon.Information)==DialogResult.Retry)
					{
						Thread.Sleep(2000);
						exit=IsMediaReady(out error);
						result=true;
					}
					else
					{
						result=false;
						break;
					}
				}
				while(!exit);
			}
			return result;
		}
        /// <summary>
        /// The checks run in a fixed order and only the first failure is reported: no disc
        /// (MediaDummy), then the wrong media type, then, without multisession, a disc whose state
        /// is not DiskBlank. With multisession, a used disc of the right type passes. A null unit
        /// returns false with an empty message.
        /// </summary>
        public bool IsMediaReady(out string errormessage)
        {
            errormessage="";
            BurnUnit unit=burner.GetActivateUnit();
            if(unit!=null)
            {
                MediaTypes type=unit.Disc.MediaType;
                if(type==MediaTypes.MediaDummy)
                {
                    errormessage=string.Format(LocaleNoDisk,actualType.ToString());
                    return false;
                }
                else if(type!=actualType)
                {
                    //We are in the wrong disk type
                    errormessage=string.Format(LocaleIncorrectDisk,actualType.ToString());
                    return false;
                }
                //No multisession, no problem
                if(!multis&&unit.Disc.State!=InfoStatus.DiskBlank)
                {
                    errormessage=string.Format(LocaleNoBlank,actualType.ToString());
                    return false;
                }
                return true;
            }
            return false;
        }
		public void StartWaitThread()
		{
			cancel=false;
			runWait=new Thread(new ThreadStart(RunWait));
			runWait.Name="Waiter";
			runWait.Start();
		}
		/// <summary>
		/// The outer loop repeats until a suitable disc is found or cancel is set, and the inner
		/// loop polls IsCDReady once a second. A null unit goes straight back to OpenCDROM without
		/// showing a message.
		/// </summary>
		private void RunWait()
		{
			BurnUnit unit=null;
			bool ok=false;
			while(!cancel &&!ok)
			{
				burner.OpenCDROM();
				//assegurem que es troba preparada
				while(!burner.IsCDReady()&&!cancel)
				{
					Thread.Sleep(1000);
				}
				unit=burner.GetActivateUnit();
				if(unit==null)
					continue;
                MediaTypes type=unit.Disc.MediaType;
                if(type==MediaTypes.MediaDummy)
                {
                    ShowErrorText(string.Format(LocaleNoDisk,actualType.ToString()));
                }
                else if(type!=actualType)
                {
                    //We are in the wrong disk type
                    ShowErrorText(string.Format(LocaleIncorrectDisk,actualType.ToString()));
                }
                else if(!multis&&unit.Disc.State!=InfoStatus.DiskBlank)
                {
                    ShowErrorText(string.Format(LocaleNoBlank,actualType.ToString()));
                }
                else
                {
                    ok=true;
                }
			}
			if(!cancel)
				result=true;
			// Runs on the worker thread, so BeginInvoke moves the close onto the form's thread.
			// result is already set by this point.
			wf.BeginInvoke(new MethodInvoker(wf.Close));
		}
		private void ShowErrorText(string text)
		{
			wf.BeginInvoke(new MethodInvoker(delegate { wf.SetErrorText(text); }));
		}
		/// <summary>
		/// Runs on the form's thread. It blocks for up to 20 seconds waiting for the worker to
		/// notice cancel, and only if the worker is still running does it interrupt it and close
		/// the form directly. Interrupt takes effect only when the worker is in Sleep or another
		/// blocking wait, and any exception thrown by the call itself is discarded.
		/// </summary>
		private void cancel_Click(object sender, System.EventArgs e)
		{
			cancel=true;
			result=false;
			if((runWait!=null)&&!runWait.Join(20000))
				if(runWait!=null)
				{
					try
					{
						runWait.Interrupt();
					}
					catch
					{}
					finally
					{
						wf.Close();
					}
				}
		}
	}
}
