using System.ComponentModel;
using System.Windows.Forms;
using Leadtools;

namespace QuadaLor.Controls
{
	/// <summary>
	/// Summary description for ImageViewer.
	/// </summary>
	public class ImageViewer : System.Windows.Forms.Panel
	{
		
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Designer constructor: adding the control to its owner's container means it is disposed
		/// together with that owner.
		/// </summary>
		public ImageViewer(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		public ImageViewer()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Here InitializeComponent creates the container, so this branch does dispose it.
			// Managed parts are released only when disposing is true.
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
			this.components = new System.ComponentModel.Container();
		}
        

		#endregion
	}
}
