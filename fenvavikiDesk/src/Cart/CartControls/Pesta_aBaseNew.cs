namespace fenvavik.iDesk.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using fenvavik.CommonControls;

    /// <summary>
    /// Pestaña del carrito: un cuadro blanco con su pestaña encima (el logo y el título, Text) en
    /// la que se agrupan los datos de un paso del pedido (cliente, entrega, facturación, pago,
    /// promoción, Payback). Los controles del cuadro van debajo de la pestaña (24 px).
    /// </summary>
    public class PestañaBaseNew : PestañaBase
    {
        private Image tabImage;

        public PestañaBaseNew()
        {
            TabHeight = 24;
            TabWidth = 0;
            TabTextFont = new Font("Tahoma", 9F, FontStyle.Bold);
            StringsOffsetLeft = 6;
            BackColor1 = BackColor2 = Color.White;
        }

        #region Propiedades

        /// <summary>
        /// El título de la pestaña.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return TabText; }
            set { TabText = value; }
        }

        /// <summary>
        /// Logo de la pestaña, a la izquierda del título.
        /// </summary>
        [Category("Pestaña")]
        public Image TabImage
        {
            get { return tabImage; }
            set
            {
                tabImage = value;
                StringsOffsetLeft = tabImage != null ? (TabHeight - 4) * tabImage.Width / Math.Max(1, tabImage.Height) + 10 : 6;
            }
        }

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (tabImage != null && Height > TabHeight)
                e.Graphics.DrawImage(tabImage, 6, 2, StringsOffsetLeft - 10, TabHeight - 4);
        }
    }
}
