/*
 * Composer window built on FormIDeskGift. PrepararFormulario sets the window's state, minimum size
 * and caption from the host's iDeskComposerControler. PrepararVistas registers one view instance
 * per IdVista, using composer views for the edit and review steps.
 */
using Fenvavik.Aplicacion.Presentacion;
using iDeskAlbum.Operacion;
using iDeskAlbum.Presentacion.Vistas;
using PhotoProducts.Albums;

namespace iDeskAlbum.Presentacion.Formularios {
  /// <summary>
  /// Composition window: the gift window's header, footer and toolbars with the composer's
  /// controller and its edit and review views.
  /// </summary>
  public class FormIDeskComposer : FormIDeskGift {

    protected override void PrepararFormulario() {
      // The cast requires the form's controller to be a ControladorIDeskComposer; any other
      // controller throws InvalidCastException here.
      iDeskComposerControler idcontroller = ((ControladorIDeskComposer)this.ObtenerControlador()).ObtenerDeskController();
      // Window state, minimum size and caption all come from the host's controller rather than
      // from the form.
      this.WindowState = idcontroller.WindowState;
      this.MinimumSize = idcontroller.MinimumSize;
      this.Text = idcontroller.CaptionText;
    }

    protected override void PrepararVistas() {
      AgregarVista(  IdVista.VistaInicio, new VistaInicio()  );
      AgregarVista(  IdVista.VistaElegirPlantilla, new VistaElegirPlantilla()  );
      AgregarVista(  IdVista.VistaCargarPedido  , new VistaCargarPedido()  );
      AgregarVista(  IdVista.VistaElegirFamilia  , new VistaElegirFamilia()  );
      AgregarVista(  IdVista.VistaElegirProducto, new VistaElegirProducto()  );
      AgregarVista(  IdVista.VistaElegirVariante, new VistaElegirVariante()  );
      AgregarVista(  IdVista.VistaElegirFotos, new VistaElegirFotos()  );
      AgregarVista(  IdVista.VistaCargandoAlbum, new VistaCargandoAlbum()  );
      AgregarVista(  IdVista.VistaElegirComposicion, new VistaElegirComposicion()  );
      AgregarVista(  IdVista.VistaComponerAlbum, new VistaComponerAlbum()  );
      AgregarVista(  IdVista.VistaConfigurandoAlbum, new VistaConfigurandoAlbum()  );
      // The edit and review identifiers map to VistaEditarComposer and VistaRevisarComposer; every
      // other identifier gets the view class of the same name.
      AgregarVista(  IdVista.VistaEditarProducto, new VistaEditarComposer()  );
      AgregarVista(  IdVista.VistaRevisarPedido, new VistaRevisarComposer()  );
      AgregarVista(  IdVista.VistaPrepararPedido , new VistaPrepararPedido()  );
      AgregarVista(  IdVista.VistaFinalizarPedido, new VistaFinalizarPedido()  );
      AgregarVista(  IdVista.VistaRedEyes, new VistaRedEyes()  );
      AgregarVista(  IdVista.VistaAjustes, new VistaAjustes());
    }
  }
}
