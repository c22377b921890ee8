using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace QuadaLor.Controls
{
	/// <summary>
	/// Summary description for ImageEditor.
	/// </summary>
	public class ImageEditor : System.Windows.Forms.UserControl
	{

		/// <summary>
		/// Designer container. InitializeComponent adds nothing to it, so it stays null and Dispose
		/// skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ImageEditor()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose call, never on the finalizer
			// path, where disposing is false.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.Name = "ImageEditor";
            this.Size = new System.Drawing.Size(349, 395);
		}
		#endregion
	}
}
