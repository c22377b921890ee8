/*
 * Waits until the active burner unit holds a disc of the requested media type, which must also be
 * blank unless multisession was requested. StartWait works synchronously with retry/cancel message
 * boxes, while StartWaitThread runs a background worker that updates a WaitForm and finally closes
 * it. Unlike WaitController, the worker treats a missing unit as "no disc" and shows that message.
 * Its form updates go through helpers that call directly when already on the form's thread and use
 * BeginInvoke otherwise. The worker and the cancel handler share the cancel and result flags.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using GardeRio;

namespace iDeskBurn.Burning
{
	public class WaitControllerNew
	{
		private WaitForm wf;
		private GardeRio.Burn burner;
		private bool cancel;
		private MediaTypes actualType;
		private Thread runWait;
		private bool result;
		private BurnOptionsNew parent;
		private bool multis;

        /// <summary>
        /// This default lets the constructor format the first prompt. The three patterns below stay
        /// null until Locales is assigned.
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
                if(wf!=null)
                {
                    wf.Locales=value;
                    wf.SetText(string.Format(LocaleInsert,actualType.ToString()));
                }
            }
        }

		public WaitControllerNew(GardeRio.Burn burn,MediaTypes mtype,BurnOptionsNew par,bool multisession)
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
		/// Returns true at once if the disc already passes. Otherwise each Retry waits two seconds
		/// and checks again, and Cancel returns false. The local result hides the field of the same
		/// name.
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
        /// The first failing check wins: no disc, then the wrong type, then a non-blank disc when
        /// multisession is off. A null unit fails with an empty message, unlike RunWait, which
        /// reports it as no disc.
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
		/// <summary>
		/// cancel is reset so the wait can run again after an earlier cancel. result is not reset
		/// here.
		/// </summary>
		public void StartWaitThread()
		{
			cancel=false;
			runWait=new Thread(new ThreadStart(RunWait));
			runWait.Name="Waiter";
			runWait.Start();
		}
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
                // Folding a null unit into MediaDummy sends it to the no-disc message. The
                // unit.Disc.State check below is reached only when the type matched actualType, so
                // unit is non-null there.
                MediaTypes type=unit!=null?unit.Disc.MediaType:MediaTypes.MediaDummy;
                if(type==MediaTypes.MediaDummy)
                {
                    SetFormErrorText(string.Format(LocaleNoDisk,actualType.ToString()));
                }
                else if(type!=actualType)
                {
                    //We are in the wrong disk type
                    SetFormErrorText(string.Format(LocaleIncorrectDisk,actualType.ToString()));
                }
                else if(!multis&&unit.Disc.State!=InfoStatus.DiskBlank)
                {
                    SetFormErrorText(string.Format(LocaleNoBlank,actualType.ToString()));
                }
                else
                {
                    ok=true;
                }
			}
			// result becomes true only when the loop ended because a disc passed, not because of
			// cancel.
			if(!cancel)
				result=true;
			CloseForm();
		}
		/// <summary>
		/// Checking InvokeRequired lets the same helper serve both the worker thread and the form's
		/// own thread.
		/// </summary>
		private void SetFormErrorText(string text)
		{
			if(wf.InvokeRequired)
				wf.BeginInvoke(new MethodInvoker(delegate{wf.SetErrorText(text);}));
			else
				wf.SetErrorText(text);
		}
		private void CloseForm()
		{
			if(wf.InvokeRequired)
				wf.BeginInvoke(new MethodInvoker(delegate{wf.Close();}));
			else
				wf.Close();
		}
		/// <summary>
		/// Blocks the form's thread for up to 20 seconds while the worker notices cancel. Only if
		/// it is still running is it interrupted and the form closed here. Any exception from
		/// Interrupt is discarded.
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
