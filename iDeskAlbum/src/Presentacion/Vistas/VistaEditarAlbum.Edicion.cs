/*
 * Holds the editing half of the album view. It ties together the composition editor canvas
 * (editorComposicion), the sheet thumbnails (listaHojas), the photo list (listaFotos), the design
 * list, the text editor panel, and the summary labels and form footer. Toolbar handlers return at
 * once when the view is not visible. Otherwise they mostly hand a command to editorComposicion and
 * then refresh command state with HabilitarComandos. Page changes go through IrAHoja, which keeps
 * the editor, sheet list, palettes, titles and footer on the same page. Leaving the editor is
 * handled by Cancelar and Continuar, which queue order commands through Comandos.DiferirComando.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;

using Fenvavik.Infra.Aplicacion;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Controles;
using Fenvavik.ImageAlbum.Productos;
using Fenvavik.ImageAlbum.Controles.EditorComposicion;
using Fenvavik.ImageAlbum.Controles.ListaHojasAlbum;
using Fenvavik.ImageAlbum.Controles.ListaFotosAlbum;
using Fenvavik.ImageAlbum.Catalogacion;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.Util.Traza;
using Fenvavik.Util.Imagenes;
using Fenvavik.Util.Imagenes.Ajustes;

using iDeskAlbum.Operacion;
using iDeskAlbum.Presentacion.Formularios;

namespace iDeskAlbum.Presentacion.Vistas
{
	/// <summary>
	/// Vista Editar Producto
	/// (Albumes, Calendarios, etc...)
	/// </summary>
	public partial class VistaEditarAlbum : VistaEditarBase
	{
		/// <summary>
		/// Keeps only the digit characters of the folder name, in order, and parses them as one
		/// number. For example, "Tema 2 v10" gives "210", which is 210. A name with no digits, or
		/// with more digits than an int can hold, makes int.Parse throw; the empty catch then
		/// leaves the result at 0.
		/// </summary>
		private int ObtenerIndiceCarpeta(ItemCatalogoMaterial carpeta)
		{
			string nombreCategoria;
			
			nombreCategoria = carpeta.Nombre;
			StringBuilder sbSoloNumeros = new StringBuilder();
			for(int i = 0; i < nombreCategoria.Length; i ++)
				if( Char.IsDigit(nombreCategoria[i]))
					sbSoloNumeros.Append(nombreCategoria[i]);

			int numero = 0;
			try{ numero = int.Parse(sbSoloNumeros.ToString());}catch{}

			return numero;
		}

		/// <summary>
		/// Sets up the background colour palette button from the model's texture catalog. Any
		/// failure is traced under the General scope and is not rethrown.
		/// </summary>
		private void CargarColores()
		{
			try
			{
				Modelo mod;
				mod = ObtenerModelo();
				botonPaletaColor.CargarConfiguracion(mod.CatalogoTexturas.ConfiguracionFondos);

			}
			catch(Exception ex)
			{
				Traza.RegistrarExcepcion(AmbitoTraza.General, ex);
			}
		}

		/// <summary>
		/// Fills the sheet list only while it is empty, so calling this again adds no duplicate
		/// thumbnails. RecargarHojas is the path that forces a reload.
		/// </summary>
		private void CargarHojas()
		{
			try
			{
				if(listaHojas.EsVacio == false)
					return;

				this.listaHojas.CargarComposicion(
					this.ObtenerComposicion(),
					OpcionesListaHojasAlbum.Ninguna);

				// Spacing is applied after the load, using the sheet thumbnail spacing from
				// EstiloPresentacion.
				listaHojas.SetItemsSpacing(EstiloPresentacion.MiniaturasSpacingHojas.Width, EstiloPresentacion.MiniaturasSpacingHojas.Height);
			}
			catch(Exception ex)
			{
				Traza.RegistrarExcepcion(AmbitoTraza.General, ex);
			}
		}

		/// <summary>
		/// Empties the list first so the reload starts clean. It then selects the current page
		/// again so the highlighted thumbnail matches the page shown in the editor.
		/// </summary>
		private void RecargarHojas()
		{
			try
			{
				this.listaHojas.Vaciar();
				this.listaHojas.CargarComposicion(this.ObtenerComposicion(), OpcionesListaHojasAlbum.Ninguna);
				
				this.listaHojas.SeleccionarHoja(ObtenerPaginaSeleccionada(), true);
			}
			catch(Exception ex)
			{
				Traza.RegistrarExcepcion(AmbitoTraza.General, ex);
			}
		}

		/// <param name="tipo"></param>
		private void OrdenarFotos(TipoOrdenacionFotos tipo)
		{
			// comparadorFotos is a shared field; its mode must be set before the list sorts with
			// it.
			comparadorFotos.Ordenacion = tipo;
			listaFotos.OrdenarFotos(comparadorFotos);
		}

		private void OcultarPanelTeclado()
		{
			// Hides the panel only if it is showing, so repeated calls are harmless.
			if(editorTexto.Visible == true)
				editorTexto.Hide();
		}

		private void MostrarPanelTeclado()
		{
			// Loads the selected frame's text into the panel before showing it. BringToFront keeps
			// the panel above the editor, and focus is moved to it on every call, even when it was
			// already visible.
			editorTexto.EditarMarcoSeleccionado();
			if(editorTexto.Visible == false)
			{
				editorTexto.BringToFront();
				editorTexto.Show();
			}
			editorTexto.Focus();
		}

		/// <summary>
		/// Fills three title labels. On multi-page sheets, the template's left and right titles are
		/// translated into the outer labels. If both are empty, the page's own title goes in the
		/// middle label. On single-page sheets, the outer labels are cleared and the middle one
		/// shows the translated right title, or the page title when that is empty. For example,
		/// with two pages per sheet and both template titles empty, labelPagina2 shows
		/// pagina.Titulo.
		/// </summary>
		private void ImprimirTituloPagina()
		{
			if(this.ExistePaginaSeleccionada == false)
				return;

			PaginaComposicionBase pagina = this.ObtenerPaginaSeleccionada();
		
			string tituloIzquierdo,tituloCentral,tituloDerecha;
			
			tituloIzquierdo = pagina.Plantilla.TituloPagina1;
			tituloCentral = pagina.Titulo;
			tituloDerecha = pagina.Plantilla.TituloPagina2;

			if(pagina.Plantilla.PaginasPorHoja > 1)
			{
				if(tituloIzquierdo.Length < 1 && tituloDerecha.Length < 1)
				{
					labelPagina1.Text = string.Empty;
					labelPagina2.Text = tituloCentral;
					labelPagina3.Text = string.Empty;
				}
				else
				{
					// Each title is passed to Traducir both as the key and as the second argument.
					this.labelPagina1.Text = this.Traductor.Traducir(tituloIzquierdo, tituloIzquierdo);
					this.labelPagina2.Text = string.Empty;
					this.labelPagina3.Text = this.Traductor.Traducir(tituloDerecha, tituloDerecha);
				}
			}
			else
			{
				this.labelPagina1.Text = string.Empty;
				this.labelPagina3.Text = string.Empty;
				if(tituloDerecha.Length > 0)
					this.labelPagina2.Text = this.Traductor.Traducir(tituloDerecha, tituloDerecha);
				else
					labelPagina2.Text = tituloCentral;
			}
		}

		/// <summary>
		/// Fills the full summary panel: product, paper, price, page range and photo counts. Any
		/// exception is traced under the Vista scope.
		/// </summary>
		private void ImprimirSumario()
		{
			try
			{
				ComposicionAlbum composicion;
				Album album;
				SumarioAlbum sumarioAlbum;

				composicion = this.ObtenerComposicion();
				album = composicion.Album;

				sumarioAlbum = album.ObtenerSumario();
			
				SumarioComposicion sumario;
				decimal precio;
				Producto prod;
		
				sumario = composicion.ObtenerSumario();
				// The price comes from the summary with argument 1. If that gives zero and
				// ExistePedidoACargar returns a string longer than one character, the loaded
				// order's OrderPriceAmount is shown instead.
				precio = (decimal)sumario.CalcularImportePedido(1); 
				if(precio == 0 && ObtenerModelo().ExistePedidoACargar().Length >1)
					precio = (decimal)ObtenerModelo().ObtenerOrder().OrderPriceAmount;
				prod = composicion.Producto;

	
				this.labelAlbum3.Text = prod.Nombre;
				this.labelPapel.Text = sumarioAlbum.Papel;
				this.labelPrecio.Text = string.Format(GetCurrencyFormat(), precio);

				int numHojasVacias;
				int numHojasActivas;
				int numHojasBloqueadas;

				composicion.ContarHojasUtilizadas( out numHojasVacias, out numHojasActivas, out numHojasBloqueadas);

				// Page counts are sheet counts times pages per sheet, with active sheets added to
				// the limit. For example, HojasMinimo 10, 2 active sheets and 2 pages per sheet
				// show (10 + 2) * 2 = 24.
				int minimo  = (sumario.HojasMinimo + numHojasActivas) * composicion.PaginasPorHoja;
				this.labelHojasMinimas.Text = minimo.ToString();

				// Billable sheets converted to pages. For example, 9 billable sheets at 2 pages
				// per sheet show 18.
				minimo = sumario.HojasFacturables * composicion.PaginasPorHoja;
				this.labelHojasCreadas.Text = minimo.ToString();

				minimo  = (sumario.HojasMaximo + numHojasActivas) * composicion.PaginasPorHoja;
				this.labelHojasMaximas.Text = minimo.ToString();

				this.labelFotosMinimas.Text = sumario.FotosMinimo.ToString();
				this.labelFotosInsertadas.Text = sumario.FotosUtilizadas.ToString();
				this.labelFotosDisponibles.Text = sumario.FotosDisponibles.ToString();
			}
			catch(Exception ex)
			{
				this.Traza.RegistrarExcepcion(AmbitoTraza.Vista, ex);
			}
		}

		/// <summary>
		/// Refreshes the footer through ImprimirEstadisticaCorta, then the same price, page and
		/// photo labels as ImprimirSumario, but not the product or paper labels. There is no
		/// try/catch here, so exceptions reach the caller.
		/// </summary>
		private void ImprimirEstadistica()
		{
			if(this.ExistePaginaSeleccionada == false)
				return;
			ImprimirEstadisticaCorta();
			
			ComposicionAlbum composicion;
			SumarioComposicion sumario;
			decimal precio;
		
			composicion = this.ObtenerComposicion();
			sumario = composicion.ObtenerSumario();
			precio = (decimal)sumario.CalcularImportePedido(1); 
			if(precio == 0 && ObtenerModelo().ExistePedidoACargar().Length >1)
				precio = (decimal)ObtenerModelo().ObtenerOrder().OrderPriceAmount;

			this.labelPrecio.Text = string.Format(GetCurrencyFormat(), precio);

			int numHojasVacias;
			int numHojasActivas;
			int numHojasBloqueadas;

			composicion.ContarHojasUtilizadas( out numHojasVacias, out numHojasActivas, out numHojasBloqueadas);
			
			int minimo;
			
			minimo  = (sumario.HojasMinimo + numHojasActivas) * composicion.PaginasPorHoja;
			this.labelHojasMinimas.Text = minimo.ToString();

			minimo = sumario.HojasFacturables * composicion.PaginasPorHoja;
			this.labelHojasCreadas.Text = minimo.ToString();

			minimo  = (sumario.HojasMaximo + numHojasActivas) * composicion.PaginasPorHoja;
			this.labelHojasMaximas.Text = minimo.ToString();

			this.labelFotosMinimas.Text = sumario.FotosMinimo.ToString();
			this.labelFotosInsertadas.Text = sumario.FotosUtilizadas.ToString();
			this.labelFotosDisponibles.Text = sumario.FotosDisponibles.ToString();
		}

		/// <summary>
		/// Builds the form footer from product, paper, page limits and price. Each missing piece
		/// (composition, summary, album, product, album summary) makes it return without touching
		/// the footer.
		/// </summary>
		private void ImprimirEstadisticaCorta()
		{
			ComposicionAlbum composicion;

			composicion = this.ObtenerComposicion();

			if(composicion == null)
				return;

			SumarioComposicion sumario = composicion.ObtenerSumario();

			if(sumario == null)
				return;

			Album album = composicion.Album;
			
			if(album == null)
				return;

			Producto prod = composicion.Producto;
			
			if(prod == null)
				return;
			
			SumarioAlbum sumarioAlbum = album.ObtenerSumario();

			if(sumarioAlbum == null)
				return;
						
			int numHojasVacias;
			int numHojasActivas;
			int numHojasBloqueadas;

			composicion.ContarHojasUtilizadas(out numHojasVacias, out numHojasActivas, out numHojasBloqueadas );
			
			decimal precio;
			// Unlike the panel methods, this price has no fallback to the loaded order's amount.
			precio = sumario.CalcularImportePedido(1);

			int minimo  = (sumario.HojasMinimo + numHojasActivas) * composicion.PaginasPorHoja;
			int maximo  = (sumario.HojasMaximo + numHojasActivas) * composicion.PaginasPorHoja;

			string txtPrecio = string.Format(GetCurrencyFormat(), precio);
			// Nine placeholders; the captions are read from the Text of ultraLabel8, 9, 10 and 22.
			// The items after the first sentence are joined by '.' with no space between them.
			string formato = "{0} ({1} {2}). {3}: {4}.{5}: {6}.{7}: {8}";
			string footerText =  string.Format(formato, prod.Nombre, ultraLabel8.Text, sumarioAlbum.Papel, ultraLabel9.Text, minimo,  ultraLabel10.Text, maximo, ultraLabel22.Text, txtPrecio );

			ObtenerFormulario().FooterText =footerText;
		}

		/// <summary>
		/// Returns true once used sheets reach the minimum. Otherwise it shows a message with the
		/// used and required page counts and returns false. For example, 8 used sheets, HojasMinimo
		/// 10, 2 active sheets and 2 pages per sheet give 16 and (10 + 2) * 2 = 24.
		/// </summary>
		bool ComprobarPedido()
		{
			ComposicionAlbum composicion;
			SumarioComposicion sumario;

			composicion = ObtenerComposicion();
			sumario = composicion.ObtenerSumario();

			if(sumario.HojasUtilizadas >= sumario.HojasMinimo)
				return true;

			int numHojasVacias;
			int numHojasActivas;
			int numHojasBloqueadas;

			composicion.ContarHojasUtilizadas( out numHojasVacias, out numHojasActivas, out numHojasBloqueadas);
			
			int minimo;
			
			minimo = (sumario.HojasMinimo + numHojasActivas) * composicion.PaginasPorHoja;

			string texto = Idiomas.LiteralesAplicacion.FaltaHojasMinimo;
			string txt = string.Format(texto,
									sumario.HojasUtilizadas * composicion.PaginasPorHoja,
									minimo);

			using(Dialogos.DlgMensaje dlg = new Dialogos.DlgMensaje())
			{
				dlg.Mostrar(ObtenerFormulario(),
					txt,
					Idiomas.LiteralesAplicacion.BotonContinuar);
			}
            
			return false;
		}

		private void CancelarEdicion()
		{
			// The editor is emptied before the order command is queued.
			this.editorComposicion.Vaciar();

			Modelo mod;
			mod = this.ObtenerModelo();
			
			// In default-template mode the order is cancelled; otherwise it is restarted.
			if(mod.EsModoPlantillaPredeterminada)
			{
				Comandos.DiferirComando(IdComando.CANCELAR_PEDIDO);
			}
			else
			{
				Comandos.DiferirComando(IdComando.REINICIAR_PEDIDO);
			}		
		}

		private void Cancelar()
		{
			FormMarco formulario;
			TipoAccionSalida respuesta;
			
			formulario = ObtenerFormulario();
			// Asks the user how to leave. Cancel or Continue keep editing, save queues
			// GUARDAR_Y_SALIR, and discard runs CancelarEdicion.
			respuesta = formulario.ConfirmarSalida(true);
			
			switch(respuesta)
			{
				case TipoAccionSalida.Cancelar:
				case TipoAccionSalida.Continuar:
					return;
				case TipoAccionSalida.GuardarCambios:
					Comandos.DiferirComando(IdComando.GUARDAR_Y_SALIR);
					return;
				case TipoAccionSalida.DescartarCambios:
                    
					CancelarEdicion();
					break;
			}
            
		}

		/// <summary>
		/// Closes the text editor panel if there is one. Any exception from Close is swallowed so
		/// the caller keeps going.
		/// </summary>
		private void CerrarToolbar()
		{
			try
			{
				if(editorTexto != null)
				{
					editorTexto.Close();
				}
			}
			catch
			{
			}
		}

		private void Atras()
		{
			// Going back is handled exactly like cancelling, including the exit confirmation.
			Cancelar();
		}

		private void Continuar()
		{
			// The minimum-sheet check comes first. The toolbar is closed and REVISAR_PEDIDO queued
			// only when it passes.
			if(!ComprobarPedido())
				return;

			CerrarToolbar();
			Comandos.DiferirComando(IdComando.REVISAR_PEDIDO);
		}

		/// <summary>
		/// Each flag picks an area to repaint, and a non-null foto or hoja narrows that repaint to
		/// one item. The editor is repainted only while a page is selected.
		/// </summary>
		private void Invalidar(bool editor, bool hojas, PaginaComposicionBase hoja, bool fotos, ItemListaFotos foto)
		{
			if(fotos)//false siempre excepto al asignar una foto con botón derecho. Y además la foto contiene el archivo a cargar
			{
				if(foto != null)
					listaFotos.InvalidarFoto(foto);
				else
					listaFotos.InvalidarTodo();
			}

			if(editor && ExistePaginaSeleccionada)
				editorComposicion.Invalidate();

			if(hojas)
			{
				if(hoja != null)
					listaHojas.InvalidarHoja(hoja);
				else
					listaFotos.InvalidarTodo();
			}
            
			// Set on every call, even when all flags are false, so callers invoke this only after
			// a real change.
			ObtenerModelo().ExistenCambiosPendientes = true;
		}

		private void HojaAnterior()
		{
			if(this.ExistePaginaSeleccionada == false)
				return;

			PaginaComposicionBase paginaSeleccionada;

			paginaSeleccionada = this.ObtenerPaginaSeleccionada();
			// On the first page PaginaAnterior is null and nothing happens.
			paginaSeleccionada = paginaSeleccionada.PaginaAnterior;

			if(paginaSeleccionada == null)
				return;

			IrAHoja(paginaSeleccionada);
		}

		private void HojaSiguiente()
		{
			if(this.ExistePaginaSeleccionada == false)
				return;

			PaginaComposicionBase paginaSeleccionada;

			paginaSeleccionada = this.ObtenerPaginaSeleccionada();
			paginaSeleccionada = paginaSeleccionada.PaginaSiguiente;

			// Moving past the last page acts like Continuar, so the minimum check and order review
			// follow.
			if(paginaSeleccionada == null)
			{
				this.Continuar();
				return;
			}

			IrAHoja(paginaSeleccionada);
		}


		private void HojaPrimera()
		{
			ComposicionAlbum composicion;
			PaginaComposicionBase pagina;

			composicion = this.ObtenerComposicion();

			// Uses the selected page when there is one, and falls back to the first sheet
			// otherwise.
			if(composicion.ExistePaginaSeleccionada)
				pagina = composicion.PaginaSeleccionada;
			else
				pagina = composicion.Hojas[0];

			IrAHoja(pagina);
		}

		/// <param name="pagina"></param>
		private void IrAHoja(Fenvavik.ImageAlbum.Composicion.PaginaComposicionBase pagina)
		{
			// Ocultar control de edición de texto ya introducido
			OcultarPanelTeclado();
			
			// The text panel is hidden even when the target is null or already shown.
			if(pagina == null)
				return;
            
			// Compared by reference; choosing the page already selected does nothing.
			if(Object.ReferenceEquals(pagina, ObtenerPaginaSeleccionada()))
				return;
            
			EstablecerPaginaSeleccionada(editorComposicion, pagina);
			
			// CargandoDatos is held true while the layer combo, designs and sheet list are
			// updated. It is then restored to its previous value rather than to false, so a call
			// made during an outer load leaves the flag as that load set it.
			bool mostrando = this.CargandoDatos;
			this.CargandoDatos = true;
			// Each page change puts the layer combo back on its first entry.
			comboCapas.SelectedIndex = 0;
			this.EstablecerPagina(pagina);
			listaHojas.EstablecerHojaActiva(pagina);

			this.CargandoDatos = mostrando;

			// Titles and footer are refreshed after the flag is restored.
			ImprimirTituloPagina();
			ImprimirEstadisticaCorta();
		}

		public void EstablecerPagina(PaginaComposicionBase pagina)
		{
			// A null page only clears the design list; the palette tabs are not changed.
			if(pagina == null)
			{
				VaciarDiseños();
				return;
			}
				
			CargarDiseños(pagina);
			HabilitarPaletas(pagina);
		}


		/// <param name="pagina"></param>
		private void HabilitarPaletas(PaginaComposicionBase pagina)
		{
			// Tabs are looked up by key and missing ones are skipped. Cliparts is hidden when the
			// page design is locked, and Fondos when its background is locked.
			if(tcPaletaMaterial.Tabs.Exists("Cliparts"))
			{
				UltraTab tab = tcPaletaMaterial.Tabs["Cliparts"];
				if(tab != null)
					tab.Visible = !pagina.EsDiseñoBloqueado;
			}
			if(tcPaletaMaterial.Tabs.Exists("Fondos"))
			{
				UltraTab tab = tcPaletaMaterial.Tabs["Fondos"];
				if(tab != null)
					tab.Visible = !pagina.EsFondoBloqueado;
			}
			
		}
		
		private void HabilitarPaletasComposicion()
		{
			ComposicionAlbum composicion = ObtenerComposicion();
			// Without a composition or album nothing changes. Otherwise the Diseños tab is hidden
			// when the album disables the template menu.
			if(composicion != null && composicion.Album != null)
			{
				if(tcPaletaMaterial.Tabs.Exists("Diseños"))
				{
					UltraTab tab = tcPaletaMaterial.Tabs["Diseños"];
					if(tab != null)
						tab.Visible = !composicion.Album.DeshabilitarMenuPlantillas;
				}
			}
		}
		
		public void VaciarDiseños()
		{
			listaDiseños.Vaciar();
		}

		/// <param name="pagina"></param>
		private void CargarDiseños(PaginaComposicionBase pagina)
		{
			// When templates are disabled, the list is left untouched.
			if(!pagina.Album.DeshabilitarMenuPlantillas)
			{
				listaDiseños.CargarPlantillas(pagina);
			}
		}

		/// <summary>
		/// Only the first selected photo is used, and a missing or invalid file is ignored.
		/// </summary>
		private void AsignarFoto()
		{
			if(!EsVisible)
				return;
			
			if(this.ExistePaginaSeleccionada == false)
				return;

			ItemListaFotos[] fotosSeleccionadas;
			   
			fotosSeleccionadas = listaFotos.ObtenerFotosSeleccionadas();
			
			if(fotosSeleccionadas.Length < 1)
				return;

			ItemListaFotos foto;
			
			foto = fotosSeleccionadas[0];

			ArchivoCatalogoImagenes archivo;
			archivo = foto.Archivo;
			
			if(archivo == null || archivo.EsValido == false)
				return;
            
			ComposicionAlbum composicion;

			composicion = this.ObtenerComposicion();

			PaginaComposicionBase paginaSeleccionada;
			paginaSeleccionada = ObtenerPaginaSeleccionada();
			
			//si es papel el marco seleccionado añadimos imagen de fondo de papel
			if(editorComposicion.EsMarcoPapelSeleccionado)
			{
				// A locked background stops the assignment when the paper is selected.
				if(EsFondoBloqueado == true)
					return;

				EstablecerImagenFondoPapel(editorComposicion, archivo);
				Invalidar(true, true, ObtenerPaginaSeleccionada(), true, foto);
				return;
			}
			//Si no es papel, comprobamos si hay algún marco seleccionado.
			if(ExisteMarcoSeleccionado == false)
				return;
			EstablecerImagenMarco(editorComposicion, archivo);
			Invalidar(true, true, paginaSeleccionada, true, foto);

			//seleccionamos el marco libre siguiente si está en la misma hoja
			MarcoFoto marco,marcoEnHoja;
			marco = this.ObtenerMarcoSeleccionado();
			// After filling a frame, the next free frame is selected if it is on the same sheet
			// (compared by Clave). If there is no free frame, the current selection stays.
			marcoEnHoja = composicion.MarcoLibreSiguiente(marco);
			if(marcoEnHoja == null)
				return;

			if(marco.Hoja.Clave == marcoEnHoja.Hoja.Clave)
			{
				editorComposicion.SeleccionarMarco(marcoEnHoja);
				this.EstablecerMarcoSeleccionado(marcoEnHoja);
				return;
			}
			//sólo se llega aquí si el marco libre siguiente está en otra página.
			//Por lo tanto deseleccionamos.
			editorComposicion.SeleccionarMarco(null); 
			this.EstablecerMarcoSeleccionado(null);
		}

		/// <summary>
		/// Cancel or No aborts. OK changes only the current page through ModificarPapel, keeping
		/// its theme. Yes also recolours every other page whose background is not locked, and the
		/// current page is done last through the editor.
		/// </summary>
		public void EstablecerColorFondoPapel(System.Drawing.Color color)
		{
			if(this.ExistePaginaSeleccionada == false)
				return;

			PaginaComposicionBase paginaActiva;
            
			paginaActiva = this.ObtenerPaginaSeleccionada();
            
			if(paginaActiva.EsFondoBloqueado)
				return;

			CaracteristicasPapel papel;
	        
			using(Dialogos.DlgFondo dlg = new Dialogos.DlgFondo())
			{
				DialogResult respuesta;
				Fenvavik.ImageAlbum.TemaAlbum tematico;
				
				respuesta = dlg.Mostrar(ObtenerFormulario());

				switch(respuesta)
				{
					case DialogResult.Cancel:
					case DialogResult.No:
						return;
					case DialogResult.OK:
						tematico = paginaActiva.TemaSeleccionado;	
						papel = new CaracteristicasPapel(tematico, color);
						this.editorComposicion.ModificarPapel(papel);
						return;
					case DialogResult.Yes:
						editorComposicion.VaciarDeshacer();//para que no haga un undo cambiando el color o textura de sólo una página
						foreach(PaginaComposicionBase pag in paginaActiva.Composicion.Hojas)
						{
							// The active page is skipped here because the editor call below
							// changes it.
							if(false == Object.ReferenceEquals(paginaActiva, pag) && !pag.EsFondoBloqueado )
							{
								pag.EstablecerColorPapel(color);
								listaHojas.InvalidarHoja(pag);
							}
						}
						this.editorComposicion.EstablecerColorFondoPapel(color);
						
						break;

				}
			}
		}


		/// <summary>
		/// Same flow as EstablecerColorFondoPapel, with a texture name instead of a colour.
		/// </summary>
		public void EstablecerTexturaFondoPapel(string textura)
		{
			if(this.ExistePaginaSeleccionada == false)
				return;

			PaginaComposicionBase paginaActiva;
            
			paginaActiva = this.ObtenerPaginaSeleccionada();
            
			if(paginaActiva.EsFondoBloqueado)
				return;

			CaracteristicasPapel papel;
	        
			using(Dialogos.DlgFondo dlg = new Dialogos.DlgFondo())
			{
				DialogResult respuesta;
				Fenvavik.ImageAlbum.TemaAlbum tematico;
				
				respuesta = dlg.Mostrar(ObtenerFormulario());

				switch(respuesta)
				{
					case DialogResult.Cancel:
					case DialogResult.No:
						return;
					case DialogResult.OK:
						tematico = paginaActiva.TemaSeleccionado;	
						papel = new CaracteristicasPapel(tematico, textura);
						this.editorComposicion.ModificarPapel(papel);
						return;
					case DialogResult.Yes:
						//Cambia la textura de todas las páginas
						editorComposicion.VaciarDeshacer();//para que no haga un undo cambiando el color o textura de sólo una página
						foreach(PaginaComposicionBase pag in paginaActiva.Composicion.Hojas)
						{
							if(false == Object.ReferenceEquals(paginaActiva, pag) && !pag.EsFondoBloqueado)
							{
								pag.EstablecerTexturaPapel(textura);
								listaHojas.InvalidarHoja(pag);
							}
						}
						this.editorComposicion.EstablecerTexturaFondoPapel(textura);
						break;
				}
			}
		}

		#region control de Eventos del toolbar

		/// <summary>
		/// Every handler in this region returns at once when the view is not visible.
		/// </summary>
		private void HERRAMIENTA_ARRASTRE(object sender, EventArgs e)
		{
			if(!EsVisible)
				return;
			editorComposicion.ActivarHerramienta(HerramientasAlbum.Arrastre);
			HabilitarComandos();
		}

		private void HERRAMIENTA_DISEÑO(object sender, EventArgs e)
		{
			if(!EsVisible)
				return;
			editorComposicion.ActivarHerramienta(HerramientasAlbum.SelectorEditable);
			HabilitarComandos();
		}

		private void SELECCIONAR_TODO(object sender, EventArgs e)
		{
			if(!EsVisible)
				return;
			editorComposicion.ProcesarComando(IdComando.SELECCIONAR_TODO);
			HabilitarComandos();
		}

		private void SELECCIONAR_FOTO(object sender, EventArgs e)
		{
			if(!EsVisible)
				return;
			
			int numero;
			// When no index can be read from the sender, nothing is selected, but commands are
			// still refreshed.
			if(ObtenerIndiceItemDesdeComando(sender, out numero))
			{
				listaFotos.SeleccionarFoto(numero, true);
			}
			HabilitarComandos();
		}

		private void SELECCIONAR_MARCO_FOTO(object sender, EventArgs e)
		{
			if(!EsVisible)
				return;
			
			int numero;
			if(ObtenerIndiceItemDesdeComando(sender, out numero))
			{
                
				ComposicionAlbum composicion;
				composicion = this.ObtenerComposicion();
				// The command index is clamped to at least 0 and at most the last frame index.
				numero = System.Math.Max(		
							System.Math.Min(
								numero, composicion.Marcos.Cuenta - 1), 0);
                
				// For example, index 7 with 5 frames selects Marcos[4], and -3 selects Marcos[0].
				editorComposicion.SeleccionarMarco(composicion.Marcos[numero]);
			}
			HabilitarComandos();
		}

		/// <summary>
		/// Layer handlers only switch the active layer and do not call HabilitarComandos.
		/// </summary>
		private void CAPA_FOTOS(object sender, EventArgs e)
		{
			if(!EsVisible)
				return;
			editorComposicion.ActivarCapa(CapasConocidas.Fotos);
		}

		private void CAPA_FONDO(object sender, EventArgs e)
		{
			if(!EsVisible)
				return;
			editorComposicion.ActivarCapa(CapasConocidas.Papel);
		}

		private void CAPA_CLIPART(object sender, EventArgs e)
		{
			if(!EsVisible)
				return;
			editorComposicion.ActivarCapa(CapasConocidas.Decoración);
		}

		private void EDITAR_COPIAR(object sender, EventArgs e)
		{
			if(!EsVisible)
				return;
			editorComposicion.ProcesarComando(IdComando.EDITAR_COPIAR);
			HabilitarComandos();
		}

		private void EDITAR_CORTAR(object sender, EventArgs e)
		{
			if(!EsVisible)
				return;
			editorComposicion.ProcesarComando(IdComando.EDITAR_CORTAR);
			HabilitarComandos();
		}

		private void EDITAR_PEGAR(object sender, EventArgs e)
		{
			if(!EsVisible)
				return;
			editorComposicion.ProcesarComando(IdComando.EDITAR_PEGAR);
			HabilitarComandos();
		}

		private void EDITAR_DESHACER(object sender, EventArgs e)
		{
			if(!EsVisible)
				return;
			editorComposicion.ProcesarComando(IdComando.EDITAR_DESHACER);
			HabilitarComandos();
		}

		private void EDITAR_REHACER(object sender, EventArgs e)
		{
			if(!EsVisible)
				return;
			editorComposicion.ProcesarComando(IdComando.EDITAR_REHACER);
			HabilitarComandos();
		}

		private void EDITAR_ELIMINAR(object sender, EventArgs e)
		{
			if(!EsVisible)
				return;
			editorComposicion.ProcesarComando(IdComando.EDITAR_ELIMINAR);
			HabilitarComandos();
		}

		private void GUARDAR(object sender, EventArgs e)
		{
			if(!EsVisible)
				return;
			// The order is saved only when the project-name prompt returns true.
			if(ObtenerFormulario().SolicitarNombreProyecto(false))
			{
				GuardarPedido();
				HabilitarComandos();
			}
		}

		#region control de los botones de la toolbar toolbar

		/// <summary>
		/// The left and right buttons behave like CANCELAR and CONTINUAR.
		/// </summary>
		private void LEFT_BUTTON(object sender, EventArgs e)
		{

			if(!EsVisible)
				return;
			Cancelar();
		}

		private void RIGHT_BUTTON(object sender, EventArgs e)
		{
			if(!EsVisible)
				return;
			Continuar();
		}

		private void CANCELAR(object sender, EventArgs e)
		{
			if(!EsVisible)
				return;
			Cancelar();
		}

		private void ATRAS(object sender, EventArgs e)
		{
			if(!EsVisible)
				return;
			Atras();
		}

		private void CONTINUAR(object sender, EventArgs e)
		{
			if(!EsVisible)
				return;
			Continuar();
		}

		#endregion control de los botones de la toolbar toolbar

		private void SIGUIENTE(object sender, EventArgs e)
		{
			if(!EsVisible)
				return;
			HojaSiguiente();
			HabilitarComandos();
		}

		private void ANTERIOR(object sender, EventArgs e)
		{
			if(!EsVisible)
				return;
			HojaAnterior();
			HabilitarComandos();
		}

		private void PAGINA_PRIMERA(object sender, EventArgs e)
		{
			if(!EsVisible)
				return;
			HojaPrimera();
			HabilitarComandos();
		}
		
		/// <summary>
		/// Sets RequierePluginIsys on the adjustment list of each selected image frame. It acts
		/// only when an image frame is selected, and frames without an image are skipped.
		/// </summary>
		private void AplicarPluginIsys(bool esAdvancedColor)
		{
			if(editorComposicion.EsMarcoConImagenSeleccionado)
			{
				foreach(MarcoComposicion m in editorComposicion.ObtenerMarcosSeleccionados())
				{
					if( m is MarcoConImagen)
					{
						ListaOpAjusteImagen lista;
						lista = ((MarcoConImagen)m).AjusteImagen.Operaciones;
						lista.RequierePluginIsys = esAdvancedColor;
					}
				}
			}
		}

		private void COMANDO_FOTO(object sender, EventArgs e)
		{
			if(!EsVisible)
				return;
			// Needs a selection that is not a text frame.
			if(editorComposicion.ExisteSeleccion == false || editorComposicion.EsMarcoTextoSeleccionado)
				return;
			// The flag is set before the command runs so the adjustment sees it. The command key
			// comes from the sender, which must be a Comando. Afterwards the editor and the
			// current sheet thumbnail are repainted and pending changes are marked.
			AplicarPluginIsys(modIDESK.DeskController.AdvancedColor);
			Fenvavik.Aplicacion.Operacion.Comando comando = (Fenvavik.Aplicacion.Operacion.Comando)sender;
			editorComposicion.ProcesarComando(comando.Clave);
			Invalidar(true, true, ObtenerPaginaSeleccionada(), false, null);
			HabilitarComandos();
		}

		private void COMANDO_DISEÑO(object sender, EventArgs e)
		{
			if(!EsVisible)
				return;
			// Unlike COMANDO_FOTO, this calls no Invalidar, so no pending-changes flag is set
			// here.
			Fenvavik.Aplicacion.Operacion.Comando comando = (Fenvavik.Aplicacion.Operacion.Comando)sender;
			editorComposicion.ProcesarComando(comando.Clave);
			HabilitarComandos();
		}
		#endregion

		private void MOSTRAR_CUADRICULA(object sender, EventArgs e)
		{
			if(!EsVisible)
				return;
			// Toggles the editor grid; command state is not refreshed.
			bool estado = editorComposicion.MostrarCuadricula;
			editorComposicion.MostrarCuadricula = !estado;
		}
	}
}
