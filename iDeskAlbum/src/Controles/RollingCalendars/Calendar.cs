/*
 * Shows one year above a grid of twelve month tiles and turns clicks into requests for its owner.
 * Each month keeps a State in an sMonth field, and ChangeState alone writes that field together
 * with the tile's label colour and background. The Month properties, DisableAll, UnselectAll and
 * the click handlers all go through it. A click on an enabled, unselected tile clears the old
 * selection, marks the new one and raises ONSelectMonth. The year arrows only raise ONChangeYear,
 * and the shown year changes when the owner assigns Year. Callers construct the control, call
 * Inicializar, then set Year and the month states.
 */
namespace iDeskAlbum.Controles.RollingCalendars
{
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Appearance = Infragistics.Win.Appearance;

    /// <summary>
    /// A UserControl, so it can be placed on a form and hosts its own children; every control it
    /// shows is created in InitializeComponent and kept in the fields below.
    /// </summary>
    public class Calendar : UserControl
    {
        /// <summary>
        /// Outer group box that fills the control and parents the year label, both year buttons and
        /// all twelve tiles; its stretched image is the backdrop behind tiles whose background is
        /// transparent.
        /// </summary>
        private UltraGroupBox uGBackground;
        /// <summary>
        /// One tile per month, each holding the label with the same number; clicks on tile N and on
        /// label N reach the same handler, uGMonthN_Click.
        /// </summary>
        private UltraGroupBox uGMonth1;
        private UltraGroupBox uGMonth2;
        private UltraGroupBox uGMonth3;
        private UltraGroupBox uGMonth4;
        private UltraGroupBox uGMonth5;
        private UltraGroupBox uGMonth12;
        private UltraGroupBox uGMonth11;
        private UltraGroupBox uGMonth10;
        private UltraGroupBox uGMonth9;
        private UltraGroupBox uGMonth8;
        private UltraGroupBox uGMonth7;
        private UltraGroupBox uGMonth6;
        /// <summary>
        /// Large year label; after construction its text is written only by the Year setter.
        /// </summary>
        private Label lblYear;
        private Label lblMonth1;
        private Label lblMonth2;
        private Label lblMonth4;
        private Label lblMonth5;
        private Label lblMonth6;
        private Label lblMonth7;
        private Label lblMonth8;
        private Label lblMonth9;
        private Label lblMonth10;
        private Label lblMonth11;
        private Label lblMonth12;
        /// <summary>
        /// Invocation list behind ONChangeYear; it is null while no handler is attached, which is
        /// why both year clicks check it before raising.
        /// </summary>
        private OnChangeYear onChangeYear;
        /// <summary>
        /// Invocation list behind ONSelectMonth, raised with the year and a month number from 1 to
        /// 12.
        /// </summary>
        private OnSelectMonth onSelectMonth;
        /// <summary>
        /// Year reported by both events; it is 0 until Year is first assigned, so an early arrow
        /// click asks for 1 or -1.
        /// </summary>
        private int iYear;
        /// <summary>
        /// Stored state of month 1, and sMonth2 to sMonth12 do the same for their months. The click
        /// guards and UnselectAll read these fields, not the colours, to decide what to do.
        /// </summary>
        private State sMonth1;
        private State sMonth2;
        private State sMonth3;
        private State sMonth4;
        private State sMonth5;
        private State sMonth6;
        private State sMonth7;
        private State sMonth8;
        private State sMonth9;
        private State sMonth10;
        private State sMonth11;
        /// <summary>
        /// Arrow buttons on either side of the year label, showing only a background image; their
        /// Visible flags are the ones set by NextYearEnabled and PreviousYearEnabled.
        /// </summary>
        private UltraGroupBox uGNextYear;
        private UltraGroupBox uGPreviousYear;
        private Label lblMonth3;
        private State sMonth12;

        public event OnChangeYear ONChangeYear
        {
            // Synchronized accessors lock on the control instance while a handler is added or
            // removed.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Adding the same handler twice makes it run twice per click, and each removal
                // takes off one copy.
                this.onChangeYear += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.onChangeYear -= value;
            }
        }

        /// <summary>
        /// Raised after a click selects a month; its accessors lock the same way as those of
        /// ONChangeYear.
        /// </summary>
        public event OnSelectMonth ONSelectMonth
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.onSelectMonth += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.onSelectMonth -= value;
            }
        }

        /// <summary>
        /// Designer container; Dispose releases it only when it is not null.
        /// </summary>
        private Container components = null;

        public Calendar()
        {
            // Until Inicializar runs, the labels show their design-time texts and every month
            // reads as Enable, so clicking a tile at this point already selects it and raises
            // ONSelectMonth.
            this.InitializeComponent();
        }

        /// <summary>
        /// Must be called after construction. It loads the localized month names and then disables
        /// every month, so no tile responds to clicks until the caller enables some.
        /// </summary>
        public void Inicializar()
        {
            this.lblMonth1.Text = Idiomas.LiteralesAplicacion.Calendar_Jan;
            this.lblMonth2.Text = Idiomas.LiteralesAplicacion.Calendar_Feb;
            this.lblMonth3.Text = Idiomas.LiteralesAplicacion.Calendar_Mar;
            this.lblMonth4.Text = Idiomas.LiteralesAplicacion.Calendar_Apr;
            this.lblMonth5.Text = Idiomas.LiteralesAplicacion.Calendar_May;
            this.lblMonth6.Text = Idiomas.LiteralesAplicacion.Calendar_Jun;
            this.lblMonth7.Text = Idiomas.LiteralesAplicacion.Calendar_Jul;
            this.lblMonth8.Text = Idiomas.LiteralesAplicacion.Calendar_Ago;
            this.lblMonth9.Text = Idiomas.LiteralesAplicacion.Calendar_Sep;
            this.lblMonth10.Text = Idiomas.LiteralesAplicacion.Calendar_Oct;
            this.lblMonth11.Text = Idiomas.LiteralesAplicacion.Calendar_Nov;
            this.lblMonth12.Text = Idiomas.LiteralesAplicacion.Calendar_Dec;
            // Calling Inicializar again later also runs this, so any enabled or selected month
            // goes back to Disable.
            this.DisableAll();
        }

        /// <summary>
        /// Loops over months 1 to 12 inclusive. This also clears any selection, because Disable
        /// replaces Selected.
        /// </summary>
        public void DisableAll()
        {
            for (int i = 1; i < 13; i++)
            {
                this.ChangeState(i, State.Disable);
            }
        }

        /// <summary>
        /// Disposes the designer components container when one exists, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 400 by 269 grid of four rows of three tiles below the year label. Each tile is
        /// 98 by 68, with columns at x = 2, 101, 201 and 300. The fixed label texts are replaced by
        /// the localized names in Inicializar.
        /// </summary>
        private void InitializeComponent()
        {
            Appearance appearance = new Appearance();
            System.Resources.ResourceManager manager = new System.Resources.ResourceManager(typeof(Calendar));
            Appearance appearance2 = new Appearance();
            Appearance appearance3 = new Appearance();
            Appearance appearance4 = new Appearance();
            Appearance appearance5 = new Appearance();
            Appearance appearance6 = new Appearance();
            Appearance appearance7 = new Appearance();
            Appearance appearance8 = new Appearance();
            Appearance appearance9 = new Appearance();
            Appearance appearance10 = new Appearance();
            Appearance appearance11 = new Appearance();
            Appearance appearance12 = new Appearance();
            Appearance appearance13 = new Appearance();
            Appearance appearance14 = new Appearance();
            Appearance appearance15 = new Appearance();
            this.uGBackground = new UltraGroupBox();
            this.uGPreviousYear = new UltraGroupBox();
            this.uGNextYear = new UltraGroupBox();
            this.lblYear = new Label();
            this.uGMonth12 = new UltraGroupBox();
            this.lblMonth12 = new Label();
            this.uGMonth11 = new UltraGroupBox();
            this.lblMonth11 = new Label();
            this.uGMonth10 = new UltraGroupBox();
            this.lblMonth10 = new Label();
            this.uGMonth9 = new UltraGroupBox();
            this.lblMonth9 = new Label();
            this.uGMonth8 = new UltraGroupBox();
            this.lblMonth8 = new Label();
            this.uGMonth7 = new UltraGroupBox();
            this.lblMonth7 = new Label();
            this.uGMonth6 = new UltraGroupBox();
            this.lblMonth6 = new Label();
            this.uGMonth5 = new UltraGroupBox();
            this.lblMonth5 = new Label();
            this.uGMonth4 = new UltraGroupBox();
            this.lblMonth4 = new Label();
            this.uGMonth3 = new UltraGroupBox();
            this.lblMonth3 = new Label();
            this.uGMonth2 = new UltraGroupBox();
            this.lblMonth2 = new Label();
            this.uGMonth1 = new UltraGroupBox();
            this.lblMonth1 = new Label();
            ((ISupportInitialize) this.uGBackground).BeginInit();
            this.uGBackground.SuspendLayout();
            ((ISupportInitialize) this.uGPreviousYear).BeginInit();
            ((ISupportInitialize) this.uGNextYear).BeginInit();
            ((ISupportInitialize) this.uGMonth12).BeginInit();
            this.uGMonth12.SuspendLayout();
            ((ISupportInitialize) this.uGMonth11).BeginInit();
            this.uGMonth11.SuspendLayout();
            ((ISupportInitialize) this.uGMonth10).BeginInit();
            this.uGMonth10.SuspendLayout();
            ((ISupportInitialize) this.uGMonth9).BeginInit();
            this.uGMonth9.SuspendLayout();
            ((ISupportInitialize) this.uGMonth8).BeginInit();
            this.uGMonth8.SuspendLayout();
            ((ISupportInitialize) this.uGMonth7).BeginInit();
            this.uGMonth7.SuspendLayout();
            ((ISupportInitialize) this.uGMonth6).BeginInit();
            this.uGMonth6.SuspendLayout();
            ((ISupportInitialize) this.uGMonth5).BeginInit();
            this.uGMonth5.SuspendLayout();
            ((ISupportInitialize) this.uGMonth4).BeginInit();
            this.uGMonth4.SuspendLayout();
            ((ISupportInitialize) this.uGMonth3).BeginInit();
            this.uGMonth3.SuspendLayout();
            ((ISupportInitialize) this.uGMonth2).BeginInit();
            this.uGMonth2.SuspendLayout();
            ((ISupportInitialize) this.uGMonth1).BeginInit();
            this.uGMonth1.SuspendLayout();
            base.SuspendLayout();
            appearance.BorderColor = Color.Black;
            appearance.ImageBackground = (Image) manager.GetObject("appearance1.ImageBackground");
            appearance.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;
            this.uGBackground.Appearance = appearance;
            this.uGBackground.BorderStyle = GroupBoxBorderStyle.RectangularSolid;
            this.uGBackground.ContentPadding.Top = 5;
            this.uGBackground.Controls.Add(this.uGPreviousYear);
            this.uGBackground.Controls.Add(this.uGNextYear);
            this.uGBackground.Controls.Add(this.lblYear);
            this.uGBackground.Controls.Add(this.uGMonth12);
            this.uGBackground.Controls.Add(this.uGMonth11);
            this.uGBackground.Controls.Add(this.uGMonth10);
            this.uGBackground.Controls.Add(this.uGMonth9);
            this.uGBackground.Controls.Add(this.uGMonth8);
            this.uGBackground.Controls.Add(this.uGMonth7);
            this.uGBackground.Controls.Add(this.uGMonth6);
            this.uGBackground.Controls.Add(this.uGMonth5);
            this.uGBackground.Controls.Add(this.uGMonth4);
            this.uGBackground.Controls.Add(this.uGMonth3);
            this.uGBackground.Controls.Add(this.uGMonth2);
            this.uGBackground.Controls.Add(this.uGMonth1);
            this.uGBackground.Location = new Point(0, 0);
            this.uGBackground.Name = "uGBackground";
            this.uGBackground.Size = new Size(400, 0x10d);
            this.uGBackground.SupportThemes = false;
            this.uGBackground.TabIndex = 4;
            appearance2.BorderColor = Color.Black;
            appearance2.ImageBackground = (Image) manager.GetObject("appearance2.ImageBackground");
            appearance2.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;
            this.uGPreviousYear.Appearance = appearance2;
            this.uGPreviousYear.BackColor = Color.Transparent;
            this.uGPreviousYear.BorderStyle = GroupBoxBorderStyle.RectangularSolid;
            this.uGPreviousYear.ContentPadding.Top = 5;
            this.uGPreviousYear.Location = new Point(12, 10);
            this.uGPreviousYear.Name = "uGPreviousYear";
            this.uGPreviousYear.Size = new Size(0x2a, 0x2a);
            this.uGPreviousYear.SupportThemes = false;
            this.uGPreviousYear.TabIndex = 0x12;
            this.uGPreviousYear.Click += new EventHandler(this.uGPreviousYear_Click);
            appearance3.BorderColor = Color.Black;
            appearance3.ImageBackground = (Image) manager.GetObject("appearance3.ImageBackground");
            appearance3.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;
            this.uGNextYear.Appearance = appearance3;
            this.uGNextYear.BackColor = Color.Transparent;
            this.uGNextYear.BorderStyle = GroupBoxBorderStyle.RectangularSolid;
            this.uGNextYear.ContentPadding.Top = 5;
            this.uGNextYear.Location = new Point(0x15a, 10);
            this.uGNextYear.Name = "uGNextYear";
            this.uGNextYear.Size = new Size(0x2a, 0x2a);
            this.uGNextYear.SupportThemes = false;
            this.uGNextYear.TabIndex = 0x11;
            this.uGNextYear.Click += new EventHandler(this.uGNextYear_Click);
            this.lblYear.BackColor = Color.Transparent;
            this.lblYear.Font = new Font("Arial", 36f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblYear.Location = new Point(0x84, 6);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new Size(0x88, 0x30);
            this.lblYear.TabIndex = 0x10;
            this.lblYear.Text = "2010";
            this.lblYear.TextAlign = ContentAlignment.TopCenter;
            appearance4.BorderColor = Color.Black;
            appearance4.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;
            this.uGMonth12.Appearance = appearance4;
            this.uGMonth12.BackColor = Color.Transparent;
            this.uGMonth12.BorderStyle = GroupBoxBorderStyle.RectangularSolid;
            this.uGMonth12.ContentPadding.Top = 5;
            this.uGMonth12.Controls.Add(this.lblMonth12);
            this.uGMonth12.Location = new Point(300, 0xc7);
            this.uGMonth12.Name = "uGMonth12";
            this.uGMonth12.Size = new Size(0x62, 0x44);
            this.uGMonth12.SupportThemes = false;
            this.uGMonth12.TabIndex = 15;
            this.uGMonth12.Click += new EventHandler(this.uGMonth12_Click);
            this.lblMonth12.Font = new Font("Arial", 21.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblMonth12.Location = new Point(0, 0x12);
            this.lblMonth12.Name = "lblMonth12";
            this.lblMonth12.Size = new Size(0x62, 0x20);
            this.lblMonth12.TabIndex = 5;
            this.lblMonth12.Text = "Dec.";
            this.lblMonth12.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMonth12.Click += new EventHandler(this.uGMonth12_Click);
            appearance5.BorderColor = Color.Black;
            appearance5.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;
            this.uGMonth11.Appearance = appearance5;
            this.uGMonth11.BackColor = Color.Transparent;
            this.uGMonth11.BorderStyle = GroupBoxBorderStyle.RectangularSolid;
            this.uGMonth11.ContentPadding.Top = 5;
            this.uGMonth11.Controls.Add(this.lblMonth11);
            this.uGMonth11.Location = new Point(0xc9, 0xc7);
            this.uGMonth11.Name = "uGMonth11";
            this.uGMonth11.Size = new Size(0x62, 0x44);
            this.uGMonth11.SupportThemes = false;
            this.uGMonth11.TabIndex = 14;
            this.uGMonth11.Click += new EventHandler(this.uGMonth11_Click);
            this.lblMonth11.Font = new Font("Arial", 21.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblMonth11.Location = new Point(0, 0x12);
            this.lblMonth11.Name = "lblMonth11";
            this.lblMonth11.Size = new Size(0x62, 0x20);
            this.lblMonth11.TabIndex = 5;
            this.lblMonth11.Text = "Nov.";
            this.lblMonth11.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMonth11.Click += new EventHandler(this.uGMonth11_Click);
            appearance6.BorderColor = Color.Black;
            appearance6.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;
            this.uGMonth10.Appearance = appearance6;
            this.uGMonth10.BackColor = Color.Transparent;
            this.uGMonth10.BorderStyle = GroupBoxBorderStyle.RectangularSolid;
            this.uGMonth10.ContentPadding.Top = 5;
            this.uGMonth10.Controls.Add(this.lblMonth10);
            this.uGMonth10.Location = new Point(0x65, 0xc7);
            this.uGMonth10.Name = "uGMonth10";
            this.uGMonth10.Size = new Size(0x62, 0x44);
            this.uGMonth10.SupportThemes = false;
            this.uGMonth10.TabIndex = 13;
            this.uGMonth10.Click += new EventHandler(this.uGMonth10_Click);
            this.lblMonth10.Font = new Font("Arial", 21.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblMonth10.Location = new Point(0, 0x12);
            this.lblMonth10.Name = "lblMonth10";
            this.lblMonth10.Size = new Size(0x62, 0x20);
            this.lblMonth10.TabIndex = 5;
            this.lblMonth10.Text = "Oct.";
            this.lblMonth10.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMonth10.Click += new EventHandler(this.uGMonth10_Click);
            appearance7.BorderColor = Color.Black;
            appearance7.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;
            this.uGMonth9.Appearance = appearance7;
            this.uGMonth9.BackColor = Color.Transparent;
            this.uGMonth9.BorderStyle = GroupBoxBorderStyle.RectangularSolid;
            this.uGMonth9.ContentPadding.Top = 5;
            this.uGMonth9.Controls.Add(this.lblMonth9);
            this.uGMonth9.Location = new Point(2, 0xc7);
            this.uGMonth9.Name = "uGMonth9";
            this.uGMonth9.Size = new Size(0x62, 0x44);
            this.uGMonth9.SupportThemes = false;
            this.uGMonth9.TabIndex = 12;
            this.uGMonth9.Click += new EventHandler(this.uGMonth9_Click);
            this.lblMonth9.Font = new Font("Arial", 21.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblMonth9.Location = new Point(0, 0x12);
            this.lblMonth9.Name = "lblMonth9";
            this.lblMonth9.Size = new Size(0x62, 0x20);
            this.lblMonth9.TabIndex = 5;
            this.lblMonth9.Text = "Sep.";
            this.lblMonth9.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMonth9.Click += new EventHandler(this.uGMonth9_Click);
            appearance8.BorderColor = Color.Black;
            appearance8.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;
            this.uGMonth8.Appearance = appearance8;
            this.uGMonth8.BackColor = Color.Transparent;
            this.uGMonth8.BorderStyle = GroupBoxBorderStyle.RectangularSolid;
            this.uGMonth8.ContentPadding.Top = 5;
            this.uGMonth8.Controls.Add(this.lblMonth8);
            this.uGMonth8.Location = new Point(300, 130);
            this.uGMonth8.Name = "uGMonth8";
            this.uGMonth8.Size = new Size(0x62, 0x44);
            this.uGMonth8.SupportThemes = false;
            this.uGMonth8.TabIndex = 11;
            this.uGMonth8.Click += new EventHandler(this.uGMonth8_Click);
            this.lblMonth8.Font = new Font("Arial", 21.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblMonth8.Location = new Point(0, 0x12);
            this.lblMonth8.Name = "lblMonth8";
            this.lblMonth8.Size = new Size(0x62, 0x20);
            this.lblMonth8.TabIndex = 5;
            this.lblMonth8.Text = "Ago.";
            this.lblMonth8.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMonth8.Click += new EventHandler(this.uGMonth8_Click);
            appearance9.BorderColor = Color.Black;
            appearance9.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;
            this.uGMonth7.Appearance = appearance9;
            this.uGMonth7.BackColor = Color.Transparent;
            this.uGMonth7.BorderStyle = GroupBoxBorderStyle.RectangularSolid;
            this.uGMonth7.ContentPadding.Top = 5;
            this.uGMonth7.Controls.Add(this.lblMonth7);
            this.uGMonth7.Location = new Point(0xc9, 130);
            this.uGMonth7.Name = "uGMonth7";
            this.uGMonth7.Size = new Size(0x62, 0x44);
            this.uGMonth7.SupportThemes = false;
            this.uGMonth7.TabIndex = 10;
            this.uGMonth7.Click += new EventHandler(this.uGMonth7_Click);
            this.lblMonth7.Font = new Font("Arial", 21.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblMonth7.Location = new Point(0, 0x12);
            this.lblMonth7.Name = "lblMonth7";
            this.lblMonth7.Size = new Size(0x62, 0x20);
            this.lblMonth7.TabIndex = 5;
            this.lblMonth7.Text = "Jul.";
            this.lblMonth7.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMonth7.Click += new EventHandler(this.uGMonth7_Click);
            appearance10.BorderColor = Color.Black;
            appearance10.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;
            this.uGMonth6.Appearance = appearance10;
            this.uGMonth6.BackColor = Color.Transparent;
            this.uGMonth6.BorderStyle = GroupBoxBorderStyle.RectangularSolid;
            this.uGMonth6.ContentPadding.Top = 5;
            this.uGMonth6.Controls.Add(this.lblMonth6);
            this.uGMonth6.Location = new Point(0x65, 130);
            this.uGMonth6.Name = "uGMonth6";
            this.uGMonth6.Size = new Size(0x62, 0x44);
            this.uGMonth6.SupportThemes = false;
            this.uGMonth6.TabIndex = 9;
            this.uGMonth6.Click += new EventHandler(this.uGMonth6_Click);
            this.lblMonth6.Font = new Font("Arial", 21.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblMonth6.Location = new Point(0, 0x12);
            this.lblMonth6.Name = "lblMonth6";
            this.lblMonth6.Size = new Size(0x62, 0x20);
            this.lblMonth6.TabIndex = 5;
            this.lblMonth6.Text = "Jun.";
            this.lblMonth6.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMonth6.Click += new EventHandler(this.uGMonth6_Click);
            appearance11.BorderColor = Color.Black;
            appearance11.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;
            this.uGMonth5.Appearance = appearance11;
            this.uGMonth5.BackColor = Color.Transparent;
            this.uGMonth5.BorderStyle = GroupBoxBorderStyle.RectangularSolid;
            this.uGMonth5.ContentPadding.Top = 5;
            this.uGMonth5.Controls.Add(this.lblMonth5);
            this.uGMonth5.Location = new Point(2, 130);
            this.uGMonth5.Name = "uGMonth5";
            this.uGMonth5.Size = new Size(0x62, 0x44);
            this.uGMonth5.SupportThemes = false;
            this.uGMonth5.TabIndex = 8;
            this.uGMonth5.Click += new EventHandler(this.uGMonth5_Click);
            this.lblMonth5.Font = new Font("Arial", 21.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblMonth5.Location = new Point(0, 0x12);
            this.lblMonth5.Name = "lblMonth5";
            this.lblMonth5.Size = new Size(0x62, 0x20);
            this.lblMonth5.TabIndex = 5;
            this.lblMonth5.Text = "May.";
            this.lblMonth5.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMonth5.Click += new EventHandler(this.uGMonth5_Click);
            appearance12.BorderColor = Color.Black;
            appearance12.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;
            this.uGMonth4.Appearance = appearance12;
            this.uGMonth4.BackColor = Color.Transparent;
            this.uGMonth4.BorderStyle = GroupBoxBorderStyle.RectangularSolid;
            this.uGMonth4.ContentPadding.Top = 5;
            this.uGMonth4.Controls.Add(this.lblMonth4);
            this.uGMonth4.Location = new Point(300, 60);
            this.uGMonth4.Name = "uGMonth4";
            this.uGMonth4.Size = new Size(0x62, 0x44);
            this.uGMonth4.SupportThemes = false;
            this.uGMonth4.TabIndex = 7;
            this.uGMonth4.Click += new EventHandler(this.uGMonth4_Click);
            this.lblMonth4.Font = new Font("Arial", 21.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblMonth4.ForeColor = Color.Black;
            this.lblMonth4.Location = new Point(0, 0x12);
            this.lblMonth4.Name = "lblMonth4";
            this.lblMonth4.Size = new Size(0x62, 0x20);
            this.lblMonth4.TabIndex = 5;
            this.lblMonth4.Text = "Abr.";
            this.lblMonth4.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMonth4.Click += new EventHandler(this.uGMonth4_Click);
            appearance13.BorderColor = Color.Black;
            appearance13.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;
            this.uGMonth3.Appearance = appearance13;
            this.uGMonth3.BackColor = Color.Transparent;
            this.uGMonth3.BorderStyle = GroupBoxBorderStyle.RectangularSolid;
            this.uGMonth3.ContentPadding.Top = 5;
            this.uGMonth3.Controls.Add(this.lblMonth3);
            this.uGMonth3.Location = new Point(0xc9, 60);
            this.uGMonth3.Name = "uGMonth3";
            this.uGMonth3.Size = new Size(0x62, 0x44);
            this.uGMonth3.SupportThemes = false;
            this.uGMonth3.TabIndex = 6;
            this.uGMonth3.Click += new EventHandler(this.uGMonth3_Click);
            this.lblMonth3.Font = new Font("Arial", 21.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblMonth3.Location = new Point(0, 0x12);
            this.lblMonth3.Name = "lblMonth3";
            this.lblMonth3.Size = new Size(0x62, 0x20);
            this.lblMonth3.TabIndex = 5;
            this.lblMonth3.Text = "Mar.";
            this.lblMonth3.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMonth3.Click += new EventHandler(this.uGMonth3_Click);
            appearance14.BorderColor = Color.Black;
            appearance14.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;
            this.uGMonth2.Appearance = appearance14;
            this.uGMonth2.BackColor = Color.Transparent;
            this.uGMonth2.BorderStyle = GroupBoxBorderStyle.RectangularSolid;
            this.uGMonth2.ContentPadding.Top = 5;
            this.uGMonth2.Controls.Add(this.lblMonth2);
            this.uGMonth2.Location = new Point(0x65, 60);
            this.uGMonth2.Name = "uGMonth2";
            this.uGMonth2.Size = new Size(0x62, 0x44);
            this.uGMonth2.SupportThemes = false;
            this.uGMonth2.TabIndex = 5;
            this.uGMonth2.Click += new EventHandler(this.uGMonth2_Click);
            this.lblMonth2.Font = new Font("Arial", 21.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblMonth2.Location = new Point(0, 0x12);
            this.lblMonth2.Name = "lblMonth2";
            this.lblMonth2.Size = new Size(0x62, 0x20);
            this.lblMonth2.TabIndex = 5;
            this.lblMonth2.Text = "Feb.";
            this.lblMonth2.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMonth2.Click += new EventHandler(this.uGMonth2_Click);
            appearance15.BorderColor = Color.Black;
            appearance15.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;
            this.uGMonth1.Appearance = appearance15;
            this.uGMonth1.BackColor = Color.Transparent;
            this.uGMonth1.BorderStyle = GroupBoxBorderStyle.RectangularSolid;
            this.uGMonth1.ContentPadding.Top = 5;
            this.uGMonth1.Controls.Add(this.lblMonth1);
            this.uGMonth1.Location = new Point(2, 60);
            this.uGMonth1.Name = "uGMonth1";
            this.uGMonth1.Size = new Size(0x62, 0x44);
            this.uGMonth1.SupportThemes = false;
            this.uGMonth1.TabIndex = 4;
            this.uGMonth1.Click += new EventHandler(this.uGMonth1_Click);
            this.lblMonth1.Font = new Font("Arial", 21.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblMonth1.Location = new Point(0, 0x12);
            this.lblMonth1.Name = "lblMonth1";
            this.lblMonth1.Size = new Size(0x62, 0x20);
            this.lblMonth1.TabIndex = 4;
            this.lblMonth1.Text = "Ene.";
            this.lblMonth1.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMonth1.Click += new EventHandler(this.uGMonth1_Click);
            base.Controls.Add(this.uGBackground);
            base.Name = "Calendar";
            base.Size = new Size(400, 0x10d);
            ((ISupportInitialize) this.uGBackground).EndInit();
            this.uGBackground.ResumeLayout(false);
            ((ISupportInitialize) this.uGPreviousYear).EndInit();
            ((ISupportInitialize) this.uGNextYear).EndInit();
            ((ISupportInitialize) this.uGMonth12).EndInit();
            this.uGMonth12.ResumeLayout(false);
            ((ISupportInitialize) this.uGMonth11).EndInit();
            this.uGMonth11.ResumeLayout(false);
            ((ISupportInitialize) this.uGMonth10).EndInit();
            this.uGMonth10.ResumeLayout(false);
            ((ISupportInitialize) this.uGMonth9).EndInit();
            this.uGMonth9.ResumeLayout(false);
            ((ISupportInitialize) this.uGMonth8).EndInit();
            this.uGMonth8.ResumeLayout(false);
            ((ISupportInitialize) this.uGMonth7).EndInit();
            this.uGMonth7.ResumeLayout(false);
            ((ISupportInitialize) this.uGMonth6).EndInit();
            this.uGMonth6.ResumeLayout(false);
            ((ISupportInitialize) this.uGMonth5).EndInit();
            this.uGMonth5.ResumeLayout(false);
            ((ISupportInitialize) this.uGMonth4).EndInit();
            this.uGMonth4.ResumeLayout(false);
            ((ISupportInitialize) this.uGMonth3).EndInit();
            this.uGMonth3.ResumeLayout(false);
            ((ISupportInitialize) this.uGMonth2).EndInit();
            this.uGMonth2.ResumeLayout(false);
            ((ISupportInitialize) this.uGMonth1).EndInit();
            this.uGMonth1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The label keeps its design-time text until Year is first assigned, while iYear is still
        /// 0.
        /// </summary>
        public int Year
        {
            get
            {
                return this.iYear;
            }
            // Updates the label right away. The month states are not touched, so a selection made
            // for the old year stays visible until the caller changes it.
            set
            {
                this.iYear = value;
                // Only the text changes; the colour set through ColorYear and the font stay as
                // they were.
                this.lblYear.Text = this.iYear.ToString();
            }
        }

        /// <summary>
        /// Reading the property returns the stored state. Writing it goes through ChangeState, so
        /// the stored state and the colours always change together.
        /// </summary>
        public State Month1
        {
            // Returns the field alone; the tile's colours are not read back.
            get
            {
                return this.sMonth1;
            }
            set
            {
                // Assigning Selected here does not call UnselectAll and raises no event, so code
                // can mark several months as selected at once; only the click path keeps a single
                // selection.
                this.ChangeState(1, value);
            }
        }

        public State Month2
        {
            get
            {
                return this.sMonth2;
            }
            set
            {
                this.ChangeState(2, value);
            }
        }

        public State Month3
        {
            get
            {
                return this.sMonth3;
            }
            set
            {
                this.ChangeState(3, value);
            }
        }

        public State Month4
        {
            get
            {
                return this.sMonth4;
            }
            set
            {
                this.ChangeState(4, value);
            }
        }

        public State Month5
        {
            get
            {
                return this.sMonth5;
            }
            set
            {
                // Month 5 starts the middle row at x 2, y 130; months 1, 5 and 9 form the left
                // column.
                this.ChangeState(5, value);
            }
        }

        public State Month6
        {
            get
            {
                return this.sMonth6;
            }
            set
            {
                this.ChangeState(6, value);
            }
        }

        public State Month7
        {
            get
            {
                return this.sMonth7;
            }
            set
            {
                this.ChangeState(7, value);
            }
        }

        public State Month8
        {
            get
            {
                return this.sMonth8;
            }
            set
            {
                this.ChangeState(8, value);
            }
        }

        public State Month9
        {
            get
            {
                return this.sMonth9;
            }
            set
            {
                this.ChangeState(9, value);
            }
        }

        public State Month10
        {
            get
            {
                return this.sMonth10;
            }
            set
            {
                // Month 10 is the second of four tiles in the bottom row, at x 101, y 199.
                this.ChangeState(10, value);
            }
        }

        public State Month11
        {
            get
            {
                return this.sMonth11;
            }
            set
            {
                this.ChangeState(11, value);
            }
        }

        public State Month12
        {
            get
            {
                return this.sMonth12;
            }
            set
            {
                // Passing 12 reaches the last branch of each state block in ChangeState.
                this.ChangeState(12, value);
            }
        }

        /// <summary>
        /// Shows or hides the next-year button rather than disabling it. While hidden it cannot be
        /// clicked, so no change request for the next year is raised. The property has no getter.
        /// </summary>
        public bool NextYearEnabled
        {
            set
            {
                this.uGNextYear.Visible = value;
            }
        }

        /// <summary>
        /// Shows or hides the previous-year button in the same way as NextYearEnabled.
        /// </summary>
        public bool PreviousYearEnabled
        {
            set
            {
                this.uGPreviousYear.Visible = value;
            }
        }

        /// <summary>
        /// Sets the text colour of all twelve labels at once. Any later ChangeState call for a
        /// month overwrites that month's colour with black, white or Gainsboro.
        /// </summary>
        public Color ColorMonths
        {
            set
            {
                // Only label colours change; tile backgrounds are left as they are, so a selected
                // tile keeps its orange backdrop under the new text colour.
                this.lblMonth1.ForeColor = value;
                this.lblMonth2.ForeColor = value;
                this.lblMonth3.ForeColor = value;
                this.lblMonth4.ForeColor = value;
                this.lblMonth5.ForeColor = value;
                this.lblMonth6.ForeColor = value;
                this.lblMonth7.ForeColor = value;
                this.lblMonth8.ForeColor = value;
                this.lblMonth9.ForeColor = value;
                this.lblMonth10.ForeColor = value;
                this.lblMonth11.ForeColor = value;
                this.lblMonth12.ForeColor = value;
            }
        }

        public Color ColorYear
        {
            set
            {
                // Only the text colour changes; later Year assignments rewrite the text but keep
                // this colour.
                this.lblYear.ForeColor = value;
            }
        }

        /// <summary>
        /// Sets the stored state and the tile colours for one month, numbered 1 to 12. Any other
        /// number matches no branch and changes nothing, without an error. The colours written here
        /// replace any ColorMonths value for that label, so a custom colour lasts only until the
        /// month's next state change.
        /// </summary>
        private void ChangeState(int iMonth, State state)
        {
            // Enabled tiles get black text on a transparent background. Selected tiles get white
            // text on orange. Any other value falls through to the disabled look.
            if (state == State.Enable)
            {
                // Each branch writes the stored state, the label colour and the tile background
                // together, so the field always matches what the tile shows.
                if (iMonth == 1)
                {
                    this.sMonth1 = State.Enable;
                    this.lblMonth1.ForeColor = Color.Black;
                    // Each tile has its own Appearance object from InitializeComponent, so this
                    // background change affects month 1 only.
                    this.uGMonth1.Appearance.BackColor = Color.Transparent;
                }
                else if (iMonth == 2)
                {
                    this.sMonth2 = State.Enable;
                    this.lblMonth2.ForeColor = Color.Black;
                    this.uGMonth2.Appearance.BackColor = Color.Transparent;
                }
                else if (iMonth == 3)
                {
                    this.sMonth3 = State.Enable;
                    this.lblMonth3.ForeColor = Color.Black;
                    this.uGMonth3.Appearance.BackColor = Color.Transparent;
                }
                else if (iMonth == 4)
                {
                    this.sMonth4 = State.Enable;
                    this.lblMonth4.ForeColor = Color.Black;
                    this.uGMonth4.Appearance.BackColor = Color.Transparent;
                }
                else if (iMonth == 5)
                {
                    this.sMonth5 = State.Enable;
                    this.lblMonth5.ForeColor = Color.Black;
                    this.uGMonth5.Appearance.BackColor = Color.Transparent;
                }
                else if (iMonth == 6)
                {
                    this.sMonth6 = State.Enable;
                    this.lblMonth6.ForeColor = Color.Black;
                    this.uGMonth6.Appearance.BackColor = Color.Transparent;
                }
                else if (iMonth == 7)
                {
                    this.sMonth7 = State.Enable;
                    this.lblMonth7.ForeColor = Color.Black;
                    this.uGMonth7.Appearance.BackColor = Color.Transparent;
                }
                else if (iMonth == 8)
                {
                    this.sMonth8 = State.Enable;
                    this.lblMonth8.ForeColor = Color.Black;
                    this.uGMonth8.Appearance.BackColor = Color.Transparent;
                }
                else if (iMonth == 9)
                {
                    this.sMonth9 = State.Enable;
                    this.lblMonth9.ForeColor = Color.Black;
                    this.uGMonth9.Appearance.BackColor = Color.Transparent;
                }
                else if (iMonth == 10)
                {
                    this.sMonth10 = State.Enable;
                    this.lblMonth10.ForeColor = Color.Black;
                    this.uGMonth10.Appearance.BackColor = Color.Transparent;
                }
                else if (iMonth == 11)
                {
                    this.sMonth11 = State.Enable;
                    this.lblMonth11.ForeColor = Color.Black;
                    this.uGMonth11.Appearance.BackColor = Color.Transparent;
                }
                else if (iMonth == 12)
                {
                    this.sMonth12 = State.Enable;
                    this.lblMonth12.ForeColor = Color.Black;
                    this.uGMonth12.Appearance.BackColor = Color.Transparent;
                }
            }
            else if (state == State.Selected)
            {
                // Selected is the only state with a solid backdrop; enabled and disabled tiles
                // both use a transparent one.
                if (iMonth == 1)
                {
                    this.sMonth1 = State.Selected;
                    this.lblMonth1.ForeColor = Color.White;
                    // Example: after a click on month 1, this tile shows white text on orange
                    // while every other enabled tile keeps black text.
                    this.uGMonth1.Appearance.BackColor = Color.Orange;
                }
                else if (iMonth == 2)
                {
                    this.sMonth2 = State.Selected;
                    this.lblMonth2.ForeColor = Color.White;
                    this.uGMonth2.Appearance.BackColor = Color.Orange;
                }
                else if (iMonth == 3)
                {
                    this.sMonth3 = State.Selected;
                    this.lblMonth3.ForeColor = Color.White;
                    this.uGMonth3.Appearance.BackColor = Color.Orange;
                }
                else if (iMonth == 4)
                {
                    this.sMonth4 = State.Selected;
                    this.lblMonth4.ForeColor = Color.White;
                    this.uGMonth4.Appearance.BackColor = Color.Orange;
                }
                else if (iMonth == 5)
                {
                    this.sMonth5 = State.Selected;
                    this.lblMonth5.ForeColor = Color.White;
                    this.uGMonth5.Appearance.BackColor = Color.Orange;
                }
                else if (iMonth == 6)
                {
                    this.sMonth6 = State.Selected;
                    this.lblMonth6.ForeColor = Color.White;
                    this.uGMonth6.Appearance.BackColor = Color.Orange;
                }
                else if (iMonth == 7)
                {
                    this.sMonth7 = State.Selected;
                    this.lblMonth7.ForeColor = Color.White;
                    this.uGMonth7.Appearance.BackColor = Color.Orange;
                }
                else if (iMonth == 8)
                {
                    this.sMonth8 = State.Selected;
                    this.lblMonth8.ForeColor = Color.White;
                    this.uGMonth8.Appearance.BackColor = Color.Orange;
                }
                else if (iMonth == 9)
                {
                    this.sMonth9 = State.Selected;
                    this.lblMonth9.ForeColor = Color.White;
                    this.uGMonth9.Appearance.BackColor = Color.Orange;
                }
                else if (iMonth == 10)
                {
                    this.sMonth10 = State.Selected;
                    this.lblMonth10.ForeColor = Color.White;
                    this.uGMonth10.Appearance.BackColor = Color.Orange;
                }
                else if (iMonth == 11)
                {
                    this.sMonth11 = State.Selected;
                    this.lblMonth11.ForeColor = Color.White;
                    this.uGMonth11.Appearance.BackColor = Color.Orange;
                }
                else if (iMonth == 12)
                {
                    this.sMonth12 = State.Selected;
                    this.lblMonth12.ForeColor = Color.White;
                    this.uGMonth12.Appearance.BackColor = Color.Orange;
                }
            }
            else if (iMonth == 1)
            {
                // Disabled tiles share the transparent background of enabled ones, so only the
                // Gainsboro text tells them apart on screen.
                this.sMonth1 = State.Disable;
                this.lblMonth1.ForeColor = Color.Gainsboro;
                this.uGMonth1.Appearance.BackColor = Color.Transparent;
            }
            else if (iMonth == 2)
            {
                this.sMonth2 = State.Disable;
                this.lblMonth2.ForeColor = Color.Gainsboro;
                this.uGMonth2.Appearance.BackColor = Color.Transparent;
            }
            else if (iMonth == 3)
            {
                this.sMonth3 = State.Disable;
                this.lblMonth3.ForeColor = Color.Gainsboro;
                this.uGMonth3.Appearance.BackColor = Color.Transparent;
            }
            else if (iMonth == 4)
            {
                this.sMonth4 = State.Disable;
                this.lblMonth4.ForeColor = Color.Gainsboro;
                this.uGMonth4.Appearance.BackColor = Color.Transparent;
            }
            else if (iMonth == 5)
            {
                this.sMonth5 = State.Disable;
                this.lblMonth5.ForeColor = Color.Gainsboro;
                this.uGMonth5.Appearance.BackColor = Color.Transparent;
            }
            else if (iMonth == 6)
            {
                this.sMonth6 = State.Disable;
                this.lblMonth6.ForeColor = Color.Gainsboro;
                this.uGMonth6.Appearance.BackColor = Color.Transparent;
            }
            else if (iMonth == 7)
            {
                this.sMonth7 = State.Disable;
                this.lblMonth7.ForeColor = Color.Gainsboro;
                this.uGMonth7.Appearance.BackColor = Color.Transparent;
            }
            else if (iMonth == 8)
            {
                this.sMonth8 = State.Disable;
                this.lblMonth8.ForeColor = Color.Gainsboro;
                this.uGMonth8.Appearance.BackColor = Color.Transparent;
            }
            else if (iMonth == 9)
            {
                this.sMonth9 = State.Disable;
                this.lblMonth9.ForeColor = Color.Gainsboro;
                this.uGMonth9.Appearance.BackColor = Color.Transparent;
            }
            else if (iMonth == 10)
            {
                this.sMonth10 = State.Disable;
                this.lblMonth10.ForeColor = Color.Gainsboro;
                this.uGMonth10.Appearance.BackColor = Color.Transparent;
            }
            else if (iMonth == 11)
            {
                this.sMonth11 = State.Disable;
                this.lblMonth11.ForeColor = Color.Gainsboro;
                this.uGMonth11.Appearance.BackColor = Color.Transparent;
            }
            else if (iMonth == 12)
            {
                this.sMonth12 = State.Disable;
                this.lblMonth12.ForeColor = Color.Gainsboro;
                this.uGMonth12.Appearance.BackColor = Color.Transparent;
            }
        }

        /// <summary>
        /// Only asks for the next year. Year is not changed here, so the handler must set Year and
        /// reset the month states itself. If nobody is subscribed, the click does nothing and the
        /// display keeps the current year.
        /// </summary>
        private void uGNextYear_Click(object sender, EventArgs e)
        {
            if (this.onChangeYear != null)
            {
                // Example: with Year set to 7, a click sends 8, and lblYear still shows 7 until a
                // handler assigns Year.
                this.onChangeYear(this.iYear + 1);
            }
        }

        /// <summary>
        /// Works like the next-year click, but asks for iYear - 1. The shown label changes only
        /// once a handler assigns Year.
        /// </summary>
        private void uGPreviousYear_Click(object sender, EventArgs e)
        {
            if (this.onChangeYear != null)
            {
                // Example: with Year set to 1, a click sends 0; no lower bound is applied before
                // raising.
                this.onChangeYear(this.iYear - 1);
            }
        }

        /// <summary>
        /// Turns every selected month back to Enable so that at most one tile is selected. Disabled
        /// and enabled months are left as they are.
        /// </summary>
        private void UnselectAll()
        {
            // Months are checked from 1 to 12, and each selected one goes back to Enable, with
            // black text on a transparent tile. Example: with month 3 selected, a click on month 7
            // runs this first, so month 3 is Enable before month 7 turns Selected.
            if (this.sMonth1 == State.Selected)
            {
                this.ChangeState(1, State.Enable);
            }
            if (this.sMonth2 == State.Selected)
            {
                this.ChangeState(2, State.Enable);
            }
            if (this.sMonth3 == State.Selected)
            {
                this.ChangeState(3, State.Enable);
            }
            if (this.sMonth4 == State.Selected)
            {
                this.ChangeState(4, State.Enable);
            }
            if (this.sMonth5 == State.Selected)
            {
                this.ChangeState(5, State.Enable);
            }
            if (this.sMonth6 == State.Selected)
            {
                this.ChangeState(6, State.Enable);
            }
            if (this.sMonth7 == State.Selected)
            {
                this.ChangeState(7, State.Enable);
            }
            if (this.sMonth8 == State.Selected)
            {
                this.ChangeState(8, State.Enable);
            }
            if (this.sMonth9 == State.Selected)
            {
                this.ChangeState(9, State.Enable);
            }
            if (this.sMonth10 == State.Selected)
            {
                this.ChangeState(10, State.Enable);
            }
            if (this.sMonth11 == State.Selected)
            {
                this.ChangeState(11, State.Enable);
            }
            if (this.sMonth12 == State.Selected)
            {
                this.ChangeState(12, State.Enable);
            }
        }

        /// <summary>
        /// Clicks on the tile and on its label both come here, because InitializeComponent wires
        /// both to this handler. The guard ignores disabled months and a month that is already
        /// selected, so clicking the current selection again raises no event. The month is selected
        /// before onSelectMonth fires, so a handler that reads Month1 already sees Selected. The
        /// remaining month handlers follow the same pattern with their own number.
        /// </summary>
        private void uGMonth1_Click(object sender, EventArgs e)
        {
            // A disabled month is skipped here and also keeps its state, so no caller can select
            // it by clicking.
            if ((this.sMonth1 != State.Selected) && (this.sMonth1 != State.Disable))
            {
                // Clears the previous selection before marking this one, which keeps the
                // single-selection rule.
                this.UnselectAll();
                // Any exception from a subscriber surfaces after this line, so the tile stays
                // selected even when the handler fails.
                this.ChangeState(1, State.Selected);
                // The event is raised only when a handler is attached; with none, the click still
                // moves the selection.
                if (this.onSelectMonth != null)
                {
                    // Reports iYear, the value last assigned through Year, together with the month
                    // number in the range 1 to 12.
                    this.onSelectMonth(this.iYear, 1);
                }
            }
        }

        private void uGMonth2_Click(object sender, EventArgs e)
        {
            // Only sMonth2 is read here, so month 2's own state alone decides whether the click
            // counts.
            if ((this.sMonth2 != State.Selected) && (this.sMonth2 != State.Disable))
            {
                this.UnselectAll();
                this.ChangeState(2, State.Selected);
                if (this.onSelectMonth != null)
                {
                    this.onSelectMonth(this.iYear, 2);
                }
            }
        }

        private void uGMonth3_Click(object sender, EventArgs e)
        {
            if ((this.sMonth3 != State.Selected) && (this.sMonth3 != State.Disable))
            {
                this.UnselectAll();
                this.ChangeState(3, State.Selected);
                if (this.onSelectMonth != null)
                {
                    this.onSelectMonth(this.iYear, 3);
                }
            }
        }

        private void uGMonth4_Click(object sender, EventArgs e)
        {
            if ((this.sMonth4 != State.Selected) && (this.sMonth4 != State.Disable))
            {
                this.UnselectAll();
                this.ChangeState(4, State.Selected);
                if (this.onSelectMonth != null)
                {
                    // The handler runs synchronously inside the click, so any Month or Year
                    // changes it makes are visible as soon as the click returns.
                    this.onSelectMonth(this.iYear, 4);
                }
            }
        }

        private void uGMonth5_Click(object sender, EventArgs e)
        {
            if ((this.sMonth5 != State.Selected) && (this.sMonth5 != State.Disable))
            {
                this.UnselectAll();
                this.ChangeState(5, State.Selected);
                if (this.onSelectMonth != null)
                {
                    this.onSelectMonth(this.iYear, 5);
                }
            }
        }

        private void uGMonth6_Click(object sender, EventArgs e)
        {
            if ((this.sMonth6 != State.Selected) && (this.sMonth6 != State.Disable))
            {
                this.UnselectAll();
                this.ChangeState(6, State.Selected);
                if (this.onSelectMonth != null)
                {
                    this.onSelectMonth(this.iYear, 6);
                }
            }
        }

        private void uGMonth7_Click(object sender, EventArgs e)
        {
            if ((this.sMonth7 != State.Selected) && (this.sMonth7 != State.Disable))
            {
                this.UnselectAll();
                this.ChangeState(7, State.Selected);
                if (this.onSelectMonth != null)
                {
                    // Month 7's click can also come from lblMonth7, which fills the band of the
                    // tile from y 18 to 50.
                    this.onSelectMonth(this.iYear, 7);
                }
            }
        }

        private void uGMonth8_Click(object sender, EventArgs e)
        {
            if ((this.sMonth8 != State.Selected) && (this.sMonth8 != State.Disable))
            {
                this.UnselectAll();
                this.ChangeState(8, State.Selected);
                if (this.onSelectMonth != null)
                {
                    this.onSelectMonth(this.iYear, 8);
                }
            }
        }

        private void uGMonth9_Click(object sender, EventArgs e)
        {
            if ((this.sMonth9 != State.Selected) && (this.sMonth9 != State.Disable))
            {
                this.UnselectAll();
                this.ChangeState(9, State.Selected);
                if (this.onSelectMonth != null)
                {
                    this.onSelectMonth(this.iYear, 9);
                }
            }
        }

        private void uGMonth10_Click(object sender, EventArgs e)
        {
            if ((this.sMonth10 != State.Selected) && (this.sMonth10 != State.Disable))
            {
                this.UnselectAll();
                this.ChangeState(10, State.Selected);
                if (this.onSelectMonth != null)
                {
                    this.onSelectMonth(this.iYear, 10);
                }
            }
        }

        private void uGMonth11_Click(object sender, EventArgs e)
        {
            if ((this.sMonth11 != State.Selected) && (this.sMonth11 != State.Disable))
            {
                this.UnselectAll();
                this.ChangeState(11, State.Selected);
                if (this.onSelectMonth != null)
                {
                    this.onSelectMonth(this.iYear, 11);
                }
            }
        }

        private void uGMonth12_Click(object sender, EventArgs e)
        {
            if ((this.sMonth12 != State.Selected) && (this.sMonth12 != State.Disable))
            {
                this.UnselectAll();
                this.ChangeState(12, State.Selected);
                if (this.onSelectMonth != null)
                {
                    // Month 12 is the last tile, at the right end of the bottom row, and 12 is the
                    // highest number reported to handlers.
                    this.onSelectMonth(this.iYear, 12);
                }
            }
        }

        /// <summary>
        /// Month tile states. Enable is the first member and so the default value, which means
        /// every sMonth field reads as Enable until Inicializar or DisableAll runs.
        /// </summary>
        public enum State
        {
            /// <summary>
            /// Clickable but not chosen: black text on a transparent tile.
            /// </summary>
            Enable,
            /// <summary>
            /// Grey text, and clicks on the tile are ignored by the guards.
            /// </summary>
            Disable,
            /// <summary>
            /// After a click, at most one month holds this state; only the Month setters can create
            /// more.
            /// </summary>
            Selected
        }
    }
}
