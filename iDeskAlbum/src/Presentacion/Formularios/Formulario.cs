/*
 * Provides a base window for the album program's forms. Its typed accessors cast the base
 * controller and model to this program's types and walk from the model to the composition and on
 * to its product, album, summary and image catalogue. It also shows modal message dialogs and
 * switches views. HabilitarTransiciones starts false, so TransicionAVista activates the target
 * view directly. When it is true, TransicionAVista uses the animation manager from
 * ObtenerGestorAnimaciones, which returns null unless a subclass overrides it. If a manager exists
 * and is idle, it plays the screen-transition animation with the view id as its user data.
 */
using System.Windows.Forms;
using Fenvavik.Controles.Animacion;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Productos;
using Fenvavik.IOF;
using Fenvavik.Util.Traza;
using iDeskAlbum.Idiomas;
using iDeskAlbum.Operacion;
using iDeskAlbum.Presentacion.Dialogos;
using Fenvavik.Infra.Aplicacion.Presentacion;
using fenvavik.OrderModel;

namespace iDeskAlbum.Presentacion.Formularios
{
    public class Formulario : Fenvavik.Infra.Aplicacion.Presentacion.FormularioInfragistics
    {
        //----------------------------------------------------
        public Controlador ObtenerControlador()
        {
            // This is a direct cast, so a controller of another type throws InvalidCastException.
            // ObtenerAplicacion differs: it uses as and yields null.
            return (Controlador)Controlador;
        }

        //----------------------------------------------------
        public Modelo ObtenerModelo()
        {
            return (Modelo)Modelo;
        }

        //----------------------------------------------------
        public Producto ObtenerProducto()
        {
            // The model and composition must exist or this throws NullReferenceException. Only a
            // null Producto passes through, and ObtenerWorkType handles that case.
            return ObtenerComposicion().Producto;
        }

		//----------------------------------------------------
		public fenvavik.OrderModel.Order ObtenerOrder()
		{
			return ObtenerModelo().ObtenerOrder();
		}

        //----------------------------------------------------
        public WorkTypeIOF ObtenerWorkType()
        {
            Producto prd = ObtenerProducto();
            // A missing product is logged under the user-profile trace and mapped to
            // WTIOF_UNDEFINED instead of throwing, so callers must handle that value.
            if (prd == null)
            {
                Traza.RegistrarError(AmbitoTraza.TPerfilUsuario,
                    "Unable to get Product");
                return WorkTypeIOF.WTIOF_UNDEFINED;
            }
            return prd.WorkTypeIOF;
        }

        //----------------------------------------------------
        public ComposicionAlbum ObtenerComposicion()
        {
            return ObtenerModelo().Composicion;
        }

        //----------------------------------------------------
        public CatalogoImagenes ObtenerCatalogoImagenes()
        {
            return ObtenerModelo().Composicion.CatalogoImagenes;
        }

        //----------------------------------------------------
        public Fenvavik.ImageAlbum.Album ObtenerAlbum()
        {
            return ObtenerComposicion().Album;
        }

        //----------------------------------------------------
        public SumarioAlbum ObtenerSumarioAlbum()
        {
            // This relies on the same model, composition and album chain, so any null link along
            // it throws.
            return ObtenerAlbum().ObtenerSumario();
        }

        //----------------------------------------------------
        public Aplicacion ObtenerAplicacion()
        {
            // The result is null when the session's application is not this program's Aplicacion.
            return Sesion.Aplicacion as Aplicacion;
        }

        //----------------------------------------------------
        public virtual CtlAnimacion ObtenerGestorAnimaciones()
        {
            // The base has no animation manager, so TransicionAVista falls back to direct
            // activation. MostrarAnimacion and IniciarTransicion need an override that returns a
            // manager.
            return null;
        }

        //----------------------------------------------------
        public DialogResult SolicitarConfirmacion(string mensaje)
        {
            // The dialog is disposed after its modal display returns the DialogResult chosen with
            // the Yes and No buttons.
            using (DlgMensaje dlg = new DlgMensaje())
            {
                return dlg.Mostrar(this, mensaje,
                    LiteralesAplicacion.BotonSi,
                    LiteralesAplicacion.BotonNo);
            }
        }

        //----------------------------------------------------
        public void MostrarAnimacion(string nombre, object userData)
        {
            CtlAnimacion ctlAnimacion = ObtenerGestorAnimaciones();
            // A request made while an animation is running is dropped, not queued.
            if (ctlAnimacion.IsAnimating)
                return; // Ya estamos transicionando de pantalla.

            // The animation covers the form's current Bounds, and userData travels with it
            // unchanged; for transitions it is the target view id.
            ctlAnimacion.MostrarAnimacion(this, Bounds, nombre, userData);
        }

        //----------------------------------------------------
        protected bool HabilitarTransiciones = false;

        //----------------------------------------------------
        public void IniciarTransicion(object vistaDestino)
        {
            MostrarAnimacion(Animaciones.TransicionPantalla, vistaDestino);
        }

        //----------------------------------------------------
        public void TransicionAVista(IdVista idVista)
        {
            // With transitions off the view changes immediately. With transitions on, a missing
            // manager still changes it immediately, a running animation makes the call a no-op,
            // and an idle manager starts the transition animation.
            if (HabilitarTransiciones)
            {
                CtlAnimacion ctlAnimacion = ObtenerGestorAnimaciones();
                if (ctlAnimacion == null)
                {
                    // Se activa la próxima pantalla inmediatamente
                    EfectuarActivacionVista(idVista);
                    return;
                }
                if (ctlAnimacion.IsAnimating)
                    return; // Ya estamos transicionando de pantalla

                // Pasar a la pantalla del PEDIDO...
                IniciarTransicion(idVista);
            }
            else
            {
                // Se activa la próxima pantalla inmediatamente
                EfectuarActivacionVista(idVista);
            }
        }

        //----------------------------------------------------
        public void ActivarVista(IdVista idVista)
        {
            // This always skips transitions, whatever HabilitarTransiciones says.
            EfectuarActivacionVista(idVista);
        }

        //----------------------------------------------------
        protected void EfectuarActivacionVista(object clave)
        {
            // Views are keyed by object, so the IdVista value is boxed when passed here.
            Vistas.ActivarVista(clave);
        }

        //----------------------------------------------------
        public void MostrarMensaje(string mensaje)
        {
            using (DlgMensaje dlg = new DlgMensaje())
            {
                // There is a single Continue button, and the dialog result is discarded.
                dlg.Mostrar(this, mensaje, LiteralesAplicacion.BotonContinuar);
            }
        }

		//----------------------------------------------------
		public virtual TipoAccionSalida ConfirmarSalida(bool cancelando)
        {
            // The base ignores cancelando and always discards changes; subclasses override this to
            // ask the user.
            return TipoAccionSalida.DescartarCambios;
        }

        //----------------------------------------------------
        public Infragistics.Win.UltraWinToolbars.UltraToolbar ObtenerToolbar(IdToolbar clave)
        {
            // Toolbars are looked up by the enum value's name, so a toolbar key must match the
            // IdToolbar member name exactly.
            return ObtenerToolbarsManager().Toolbars[clave.ToString()];
        }
    }
}
