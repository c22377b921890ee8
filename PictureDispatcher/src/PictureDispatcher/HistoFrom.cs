/*
 * Full-screen window that plots a histogram, with an Exit button. PreDrawHisto must be called
 * first: it caches the data, the peak value and the margins, then sets the ready flag. The Paint
 * handler calls DrawHisto only after that flag is set. The helper methods map cell indices and
 * values to pixels from the ZeroHisto origin, using the two pixel scales.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace PictureDispatcher
{
    public partial class HistoFrom : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The form is sized to the primary screen's bounds when it is created.
        /// </summary>
        private int FormWidth = Screen.PrimaryScreen.Bounds.Width;
        private int FormHeight = Screen.PrimaryScreen.Bounds.Height;
        private int XMargin = 50;
        private int YMargin = 100;
        private Graphics dc = null;

        private Point ZeroHisto;

        private bool HistoGraphReady = false;
        private int [] HistoData = null;
        private int MaxData = 0;
        private int NbCells = 0;
        private int NbElements = 0;
        private Histogram ParentHisto = null;
        private float XPixelScale = 1;
        private float YPixelScale = 1;
        private float fXi = 0;

        public HistoFrom(Histogram rParentHisto)
        {
            // PreDrawHisto reads NbCells and NbElements from this histogram.
            ParentHisto = rParentHisto;
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void PreDrawHisto(int[] fHisto)
        {
            NbCells = ParentHisto.NbCells;
            NbElements = ParentHisto.NbElements;
            MaxData = 0;
            // The loop runs over the parent's NbCells, so fHisto needs at least that many entries.
            // MaxData stays 0 when every entry is 0 or less.
            for (int i = 0; i < NbCells; i++)
            {
                if (fHisto[i] > MaxData)
                {
                    MaxData = fHisto[i];
                }
            }
            HistoData = fHisto;

            // Margins are 5% of the width and 12% of the height; a 1920x1080 screen gives 96 and
            // 130.
            XMargin = (int)Math.Round(0.05 * FormWidth);
            YMargin = (int)Math.Round(0.12 * FormHeight);

            HistoGraphReady = true;
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            // Exit disposes of the form directly.
            this.Dispose();
        }

        private void HistoFrom_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (HistoGraphReady) DrawHisto(e);
        }

        /// <summary>
        /// Example: with ZeroHisto.X 96, XPixelScale 2.5 and index 4, the start is 106. XPxlEnd
        /// adds Math.Round(2.5), which is 2 under round-to-even, giving 108.
        /// </summary>
        private int XPxlStart(float CaseIndex)
        {
            return (ZeroHisto.X + (int)Math.Round(CaseIndex * XPixelScale));
        }

        private int XPxlEnd(float CaseIndex)
        {
            return ((int)XPxlStart(CaseIndex) + (int)Math.Round(XPixelScale));
        }

        /// <summary>
        /// Screen Y grows downward, so the scaled value is subtracted from the baseline.
        /// </summary>
        private int YPxl(float Value)
        {
            return ZeroHisto.Y - (int)(Math.Round(Value * YPixelScale));
        }

        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.button1.Location = new System.Drawing.Point(FormWidth - 100, (int)(0.05 * FormHeight));
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(50, 24);
            this.button1.TabIndex = 0;
            this.button1.Text = "Exit";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.ClientSize = new System.Drawing.Size(FormWidth, FormHeight);
            this.Controls.Add(this.button1);
            this.Name = "HistoFrom";
            this.Text = "Histogram";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.HistoFrom_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
