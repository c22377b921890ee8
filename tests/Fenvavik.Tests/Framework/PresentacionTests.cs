/*
 * Tests view switching in FormularioAplicacion and paging in CtrlMosaico. VistaPrueba writes each
 * lifecycle hook to a shared list so the order of calls can be asserted across both views. The
 * mosaic test checks page size and the scroll notices raised while paging.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Fenvavik.Aplicacion.Presentacion;
using Fenvavik.Controles.Mosaico;
using Xunit;

namespace Fenvavik.Tests.Framework
{
	public class PresentacionTests
	{
		class VistaPrueba : VistaControl
		{
			public ArrayList Avisos;

			protected override void AlEstablecerFormulario() { Avisos.Add(Name + ":formulario"); }
			protected override void AlMostrarVista() { Avisos.Add(Name + ":mostrar"); }
			protected override void AlOcultarVista() { Avisos.Add(Name + ":ocultar"); }
			protected override void AlOcultarControles() { Avisos.Add(Name + ":controles"); }
		}

		[Fact]
		public void ActivarUnaVistaOcultaLaActivaYMuestraLaPedida()
		{
			ArrayList avisos = new ArrayList();
			FormularioAplicacion form = new FormularioAplicacion();
			VistaPrueba inicio = new VistaPrueba { Avisos = avisos };
			VistaPrueba editar = new VistaPrueba { Avisos = avisos };
			form.Vistas.AgregarVista("VistaInicio", "VistaInicio", inicio);
			form.Vistas.AgregarVista("VistaEditar", "VistaEditar", editar);

			form.Vistas.ActivarVista("VistaInicio");
			form.Vistas.ActivarVista("VistaEditar");

			// Both views receive their form when added. Activating the first view shows it;
			// switching then hides it, hides its controls, and shows the new one.
			Assert.Equal(new object[] { "VistaInicio:formulario", "VistaEditar:formulario", "VistaInicio:mostrar",
				"VistaInicio:ocultar", "VistaInicio:controles", "VistaEditar:mostrar" }, avisos.ToArray());
			Assert.False(inicio.EsVisible);
			Assert.True(editar.EsVisible);
			Assert.Same(editar, form.Vistas.VistaActiva);
		}

		[Fact]
		public void ElMosaicoPasaPaginasYAvisaDeLasQueQuedan()
		{
			CtrlMosaico mosaico = new CtrlMosaico();
			mosaico.AnchoCelda = 100;
			mosaico.AltoCelda = 100;
			// 200 x 100 with 100 x 100 cells fits 2 cells per page, so 5 items need 3 pages.
			mosaico.Size = new Size(200, 100);
			ArrayList avisos = new ArrayList();
			mosaico.AlHabilitarScroll += delegate(object s, HabilitarScrollEventArgs e) { avisos.Add(e.HayPaginaAnterior + "/" + e.HayPaginaSiguiente); };
			for (int i = 0; i < 5; i++)
				mosaico.AgregarItem("c" + i, i);

			mosaico.PaginaSiguiente();
			mosaico.PaginaSiguiente();
			mosaico.PaginaSiguiente();

			Assert.Equal(2, mosaico.ItemsPorPagina);
			// The notices end at True/False, with no next page, once the last page is reached; c4,
			// the fifth item, is still in Items.
			Assert.Equal(new object[] { "False/True", "True/True", "True/False" }, avisos.ToArray());
			Assert.True(mosaico.Items.Contiene("c4"));
		}
	}
}
