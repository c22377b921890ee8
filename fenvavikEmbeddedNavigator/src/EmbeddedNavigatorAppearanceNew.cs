using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using fenvavik.utils;
using fenvavik.CommonControls;

namespace fenvavik.EmbeddedNavigator
{
    /// <summary>
    /// Appearance of the embedded navigator (promotions and payment page): where the browser sits
    /// in the view, the next button's place and size, and the view's own size and colour. Button
    /// fonts, colours and images come from iDeskCommonAppearance.
    /// </summary>
    public class EmbeddedNavigatorAppearanceNew : iDeskCommonAppearance
    {
        private Point navigatorLocation = new Point(0, 0);
        private Size navigatorSize = new Size(467, 386);
        private bool navigatorSizeFixed = false;
        private int navigatorRightSeparation = 0;
        private int navigatorBottomSeparation = 94;
        private string panelInfoImages = @"Common\PanelInfo";
        private AnchorStyles button1Anchors = AnchorStyles.Bottom | AnchorStyles.Right;
        private int button1HorizontalSeparation = 10;
        private int button1VerticalSeparation = 10;
        private bool button1Vivible = true;
        private Size button1Size = new Size(133, 33);
        private Size viewSize = new Size(467, 480);
        private SerializableColor viewBackColor = new SerializableColor(Color.White);

        [Category("Navegador"), Description("Posición del navegador en la vista")]
        public Point NavigatorLocation { get { return navigatorLocation; } set { navigatorLocation = value; } }

        [Category("Navegador"), Description("Tamaño del navegador, si es fijo")]
        public Size NavigatorSize { get { return navigatorSize; } set { navigatorSize = value; } }

        [Category("Navegador"), Description("Si no es fijo, el navegador ocupa la vista menos las separaciones")]
        public bool NavigatorSizeFixed { get { return navigatorSizeFixed; } set { navigatorSizeFixed = value; } }

        [Category("Navegador")]
        public int NavigatorRightSeparation { get { return navigatorRightSeparation; } set { navigatorRightSeparation = value; } }

        [Category("Navegador")]
        public int NavigatorBottomSeparation { get { return navigatorBottomSeparation; } set { navigatorBottomSeparation = value; } }

        [Category("Panel info"), Description("Carpeta de imágenes del panel de información, relativa a la de imágenes")]
        public string PanelInfoImages { get { return panelInfoImages; } set { panelInfoImages = value; } }

        [Category("Botón 1")]
        public AnchorStyles Button1Anchors { get { return button1Anchors; } set { button1Anchors = value; } }

        [Category("Botón 1")]
        public int Button1HorizontalSeparation { get { return button1HorizontalSeparation; } set { button1HorizontalSeparation = value; } }

        [Category("Botón 1")]
        public int Button1VerticalSeparation { get { return button1VerticalSeparation; } set { button1VerticalSeparation = value; } }

        [Category("Botón 1")]
        public bool Button1Vivible { get { return button1Vivible; } set { button1Vivible = value; } }

        [Category("Botón 1")]
        public Size Button1Size { get { return button1Size; } set { button1Size = value; } }

        [Category("Vista")]
        public Size ViewSize { get { return viewSize; } set { viewSize = value; } }

        [Category("Vista"), Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor ViewBackColor { get { return viewBackColor; } set { viewBackColor = value; } }
    }
}
