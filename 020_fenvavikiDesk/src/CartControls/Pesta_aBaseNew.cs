namespace fenvavik.iDesk.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// Pestaña del carrito: un cuadro con su pestaña encima (el logo y el título, Text) en la que
    /// se agrupan los datos de un paso del pedido (cliente, entrega, facturación, pago, promoción,
    /// Payback). Los controles del cuadro van debajo de la pestaña (24 px).
    /// </summary>
    public class PestañaBaseNew : UserControl
    {
        private Image tabImage;
        // la pestaña: su altura, el gradiente de su fondo (claro arriba), el color y la fuente de su texto
        private readonly int tabHeight = 24;
        private readonly Color backTabColor1 = Color.FromArgb(202, 202, 202);
        private readonly Color backTabColor2 = Color.FromArgb(129, 129, 129);
        private readonly Color tabTextColor = Color.White;
        private readonly Font tabTextFont = new Font("Tahoma", 9F, FontStyle.Bold);

        public PestañaBaseNew()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        #region Propiedades

        /// <summary>
        /// El título de la pestaña.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                Invalidate();
            }
        }

        [Category("Pestaña"), Description("Logo de la pestaña, a la izquierda del título")]
        public Image TabImage
        {
            get { return tabImage; }
            set
            {
                tabImage = value;
                Invalidate();
            }
        }

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Width < 2 || Height <= tabHeight)
                return;
            Graphics g = e.Graphics;
            // La pestaña: del ancho del título (y el logo), con su gradiente; el cuadro, con su borde, debajo
            int textWidth = (int)g.MeasureString(Text ?? "", tabTextFont).Width;
            int imageWidth = tabImage != null ? tabImage.Width * (tabHeight - 4) / Math.Max(1, tabImage.Height) + 4 : 0;
            Rectangle tab = new Rectangle(0, 0, Math.Min(Width - 1, imageWidth + textWidth + 24), tabHeight);
            using (LinearGradientBrush brush = new LinearGradientBrush(tab, backTabColor1, backTabColor2, LinearGradientMode.Vertical))
                g.FillRectangle(brush, tab);
            using (Pen pen = new Pen(backTabColor2))
            {
                g.DrawRectangle(pen, tab);
                g.DrawRectangle(pen, 0, tabHeight, Width - 1, Height - tabHeight - 1);
            }
            int x = 6;
            if (tabImage != null)
            {
                g.DrawImage(tabImage, x, 2, imageWidth - 4, tabHeight - 4);
                x += imageWidth;
            }
            using (Brush text = new SolidBrush(tabTextColor))
            using (StringFormat format = new StringFormat { LineAlignment = StringAlignment.Center })
                g.DrawString(Text ?? "", tabTextFont, text, new RectangleF(x, 0, tab.Width - x, tabHeight), format);
        }
    }
}
