/*
 * Lays two Infragistics scroll bars over the right and bottom edges of a PanelEx that fills the
 * control. The panel's own AutoScroll works out the scrollable area; PaintScrolls copies that size
 * and the current offset onto the bars, and each bar's Scroll handler writes both bar values back
 * as the panel's AutoScrollPosition. PaintScrolls runs in the constructor, on every panel resize
 * and on the first panel paint. Resize also shows each bar only while the panel's content is
 * larger than its client area on that axis.
 */
using Infragistics.Win.UltraWinScrollBar;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace fenvavik.CommonControls
{
	public class ScrollablePanel : UserControl
	{
        /// <summary>
        /// Added to both bars' Maximum on top of the panel's display size.
        /// </summary>
        int iIndexVar;
        /// <summary>
        /// Client height minus display height; zero means the content fits vertically and the
        /// vertical bar is hidden.
        /// </summary>
        int iVDiferencial;
        int iHDiferencial;
        /// <summary>
        /// Makes the first panel paint refresh the bars once, after real sizes are known, without
        /// redoing it on every paint.
        /// </summary>
        bool bPainted;
		
        private PanelEx panelEx1;
		private UltraScrollBar ultraVScrollBar;
		private UltraScrollBar ultraHScrollBar;

        
        
        
        
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ScrollablePanel()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Double buffering with all painting in WM_PAINT reduces flicker while the bars and
            // panel redraw.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint , true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint , true); 
            this.ultraHScrollBar.Scroll += new ScrollEventHandler(ultraHScrollBar_Scroll);
            this.ultraVScrollBar.Scroll += new ScrollEventHandler(ultraVScrollBar_Scroll);
            this.PaintScrolls();
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
            this.panelEx1 = new PanelEx();
            this.ultraVScrollBar = new UltraScrollBar();
            this.ultraHScrollBar = new UltraScrollBar();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.AutoScroll = true;
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(392, 328);
            this.panelEx1.TabIndex = 0;
            this.panelEx1.Resize += new System.EventHandler(this.panelEx1_Resize);
            this.panelEx1.Paint += new PaintEventHandler(panelEx1_Paint);
            // 
            // ultraVScrollBar
            // 
            this.ultraVScrollBar.Location = new System.Drawing.Point(370, 40);
            this.ultraVScrollBar.Name = "ultraVScrollBar";
            this.ultraVScrollBar.NonAutoSize = new System.Drawing.Size(15, 185);
            this.ultraVScrollBar.ScrollBarInfo.Enabled = true;
            this.ultraVScrollBar.ScrollBarInfo.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.ultraVScrollBar.ScrollBarInfo.SetFocusOnClick = true;
            this.ultraVScrollBar.ScrollBarInfo.Value = 100;
            this.ultraVScrollBar.Size = new System.Drawing.Size(15, 232);
            this.ultraVScrollBar.SupportThemes = false;
            this.ultraVScrollBar.TabIndex = 2;
            // 
            // ultraHScrollBar
            // 
            this.ultraHScrollBar.Location = new System.Drawing.Point(32, 305);
            this.ultraHScrollBar.Name = "ultraHScrollBar";
            this.ultraHScrollBar.NonAutoSize = new System.Drawing.Size(336, 15);
            this.ultraHScrollBar.Size = new System.Drawing.Size(248, 15);
            this.ultraHScrollBar.SupportThemes = false;
            this.ultraHScrollBar.TabIndex = 3;
            // 
            // ScrollablePanel
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.ultraHScrollBar);
            this.Controls.Add(this.ultraVScrollBar);
            this.Controls.Add(this.panelEx1);
            this.Name = "ScrollablePanel";
            this.Size = new System.Drawing.Size(392, 328);
            this.ResumeLayout(false);

		}
		#endregion

        private void ultraVScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // Both bar values are used so scrolling one axis keeps the other axis's offset; the
            // setter takes positive coordinates.
            this.panelEx1.AutoScrollPosition = new Point(this.ultraHScrollBar.Value, this.ultraVScrollBar.Value);
            // Lets the panel repaint while the thumb is still being dragged.
            Application.DoEvents();
            System.Diagnostics.Trace.WriteLine(this.ultraVScrollBar.Value.ToString());
        }

        private void ultraHScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            this.panelEx1.AutoScrollPosition = new Point(this.ultraHScrollBar.Value, this.ultraVScrollBar.Value);
            Application.DoEvents();

        }

        private void panelEx1_Resize(object sender, System.EventArgs e)
        {
            this.PaintScrolls();

            // For example, client 300 and display 500 give -200, so the vertical bar is shown.
            this.iVDiferencial = this.panelEx1.ClientSize.Height - this.panelEx1.DisplayRectangle.Height;

            if (this.iVDiferencial == 0)
            {
                this.ultraVScrollBar.Visible = false;
            }
            else
            {
                this.ultraVScrollBar.Visible = true;
            }

            this.iHDiferencial = this.panelEx1.ClientSize.Width - this.panelEx1.DisplayRectangle.Width;
            
            if (this.iHDiferencial == 0)
            {
                this.ultraHScrollBar.Visible = false;
            }
            else
            {
                this.ultraHScrollBar.Visible = true;
            }        
        }

        private void panelEx1_Paint(object sender, PaintEventArgs e)
        {
            // bPainted is only set here, so later paints skip PaintScrolls and rely on Resize
            // instead.
            if (!bPainted)
            {
                this.PaintScrolls();
                this.bPainted = true;
            }   
            
        }

        private void PaintScrolls()
        {
            //VERTICAL CONTROL
            this.ultraVScrollBar.Height = this.panelEx1.ClientSize.Height;
            this.ultraHScrollBar.Width = this.panelEx1.ClientSize.Width;

            this.ultraVScrollBar.Minimum = 0;
            this.ultraVScrollBar.Maximum = this.panelEx1.DisplayRectangle.Height + this.iIndexVar;

            if ((this.ultraVScrollBar.Height + this.panelEx1.ClientSize.Height) != 0)
            {
                // The bar's height was just set to the client height, so the sum is zero only when
                // both are zero. Integer division binds first: Maximum 500, height 300 gives
                // 500/300 = 1, plus 300, so LargeChange is 301.
                this.ultraVScrollBar.LargeChange = this.ultraVScrollBar.Maximum / this.ultraVScrollBar.Height + this.panelEx1.ClientSize.Height;
            }

            this.ultraVScrollBar.SmallChange = 15;
            
            // AutoScrollPosition reports negative offsets, so Math.Abs turns -120 into 120 for the
            // bar.
            this.ultraVScrollBar.Value = Math.Abs(this.panelEx1.AutoScrollPosition.Y);

            
            // Puts the vertical bar just right of the panel's client area, level with its top.
            this.ultraVScrollBar.Location = new Point(this.panelEx1.Location.X + this.panelEx1.ClientSize.Width, this.panelEx1.Location.Y);
            
            //HORIZONTAL CONTROL
            this.ultraHScrollBar.Minimum = 0;
            this.ultraHScrollBar.Maximum = this.panelEx1.DisplayRectangle.Width + this.iIndexVar;
            if ((this.ultraHScrollBar.Width + this.panelEx1.ClientSize.Width) != 0)  
            {    
                this.ultraHScrollBar.LargeChange = this.ultraHScrollBar.Maximum/this.ultraHScrollBar.Width + this.panelEx1.ClientSize.Width; 
            }
            
            this.ultraHScrollBar.SmallChange = 15;
            
            this.ultraHScrollBar.Value = Math.Abs(this.panelEx1.AutoScrollPosition.X);
           
            
            // Puts the horizontal bar just below the client area, aligned with the panel's left
            // edge.
            this.ultraHScrollBar.Location = new Point(this.panelEx1.Location.X, this.panelEx1.Location.Y + this.panelEx1.ClientSize.Height);

        }

    
    }
}
