using System;
using System.Drawing;
using System.Windows.Forms;
using Fenvavik.Util.Traza;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Atributos;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Presentacion;
using AplicacionFenvavik.Idiomas;

namespace AplicacionFenvavik.Presentacion
{	
	/// <summary>
	/// Handler signature for events that carry ListaHojasPreflightEventArgs.
	/// </summary>
	public delegate void ListaHojasPreflightEventHandler(object sender, ListaHojasPreflightEventArgs e);

	/// <summary>
	/// Hoja de la lista a la que se refiere el aviso.
	/// </summary>
	public sealed class ListaHojasPreflightEventArgs : EventArgs
	{
		private int	indice;
		private PaginaComposicionBase	hoja;

		public ListaHojasPreflightEventArgs(int indice, PaginaComposicionBase hoja)
		{
			this.indice	= indice;
			this.hoja	= hoja;
		}

		public int Indice	{get{return indice;}}
		public PaginaComposicionBase Hoja	{get{return hoja;}}
	}

	/// <summary>
	/// Lista de las hojas de la composición con su miniatura y su situación PreFlight. Al mostrar
	/// una composición dibuja sus hojas una a una (el clasificador anota en cada hoja las fotos que
	/// faltan) y avisa de cada hoja comprobada, en el hilo del control, y del final.
	/// </summary>
	public class ListaHojasPreflight : UserControl
	{
		private ListView	lista;
		private ImageList	miniaturas;
		private ComposicionAlbum	composicion;
		private VistaDiseño	vista;
		private RenderizadorAsincrono	renderizador;
		private IContextoTraza	traza	= new ContextoTraza();

		public event ListaHojasPreflightEventHandler HojaComprobada;
		public event ListaHojasPreflightEventHandler SeleccionModificada;
		public event EventHandler ComprobacionFinalizada;

		public ListaHojasPreflight()
		{
			miniaturas	= new ImageList();
			miniaturas.ColorDepth	= ColorDepth.Depth24Bit;
			miniaturas.ImageSize	= new Size(96, 96);
			lista	= new ListView();
			lista.Dock	= DockStyle.Fill;
			lista.View	= View.LargeIcon;
			lista.MultiSelect	= false;
			lista.HideSelection	= false;
			lista.LargeImageList	= miniaturas;
			lista.SelectedIndexChanged	+= new EventHandler(lista_SelectedIndexChanged);
			Controls.Add(lista);
		}

		public IContextoTraza Traza
		{
			get {return traza;}
			set {if(value != null)traza	= value;}
		}

		public bool ExisteComposicion
		{
			get {return composicion != null;}
		}

		public ComposicionAlbum Composicion
		{
			get {return composicion;}
		}

		public int CuentaHojas
		{
			get {return lista.Items.Count;}
		}

		/// <summary>
		/// Texto de la hoja en la lista: su título y su situación PreFlight.
		/// </summary>
		public string ObtenerTextoHoja(int indice)
		{
			return lista.Items[indice].Text;
		}

		/// <summary>
		/// Lists the sheets of the composition and starts drawing them. A null composition empties
		/// the list.
		/// </summary>
		public void MostrarComposicion(ComposicionAlbum composicion, GestorAtributosDiseño atributos)
		{
			Detener();
			lista.Items.Clear();
			miniaturas.Images.Clear();
			this.composicion	= composicion;
			if(composicion == null)return;

			foreach(PaginaComposicionBase hoja in composicion.Hojas)
				lista.Items.Add(new ListViewItem(ObtenerTituloHoja(hoja)));

			vista	= new VistaDiseño();
			vista.Clasificador	= new ClasificadorListaHojasPreflight(this, vista, atributos);
			renderizador	= new RenderizadorAsincrono(traza, vista, miniaturas.ImageSize);
			renderizador.HojaRenderizada	+= new RenderizadorAsincronoEventHandler(renderizador_HojaRenderizada);
			renderizador.Finalizado	+= new EventHandler(renderizador_Finalizado);
			renderizador.Iniciar(composicion);
		}

		public void Detener()
		{
			if(renderizador != null)
			{
				renderizador.Dispose();
				renderizador	= null;
			}
		}

		private static string ObtenerTituloHoja(PaginaComposicionBase hoja)
		{
			if(hoja.EsHojaNormal)return LiteralesAlbum.Hoja + hoja.TituloBreve;
			return hoja.Titulo;
		}

		private static string ObtenerTextoSituacion(PaginaComposicionBase hoja)
		{
			if(hoja.SituacionPreFlight.TieneError)return LiteralesAplicacion.PfThisSheetHasErr;
			if(hoja.SituacionPreFlight.TieneAdvertencia)return LiteralesAplicacion.PfThisSheetHasWarn;
			return LiteralesAplicacion.PfOk;
		}

		private void renderizador_HojaRenderizada(object sender, RenderizadorAsincronoEventArgs e)
		{
			// Raised on the drawing thread: the list is updated on the control's own thread.
			if(IsDisposed || !IsHandleCreated)return;
			BeginInvoke(new RenderizadorAsincronoEventHandler(MostrarHoja), new object[]{sender, e});
		}

		private void MostrarHoja(object sender, RenderizadorAsincronoEventArgs e)
		{
			if(sender != renderizador || e.Indice >= lista.Items.Count)return;
			ListViewItem	item	= lista.Items[e.Indice];
			if(e.Miniatura != null)
			{
				miniaturas.Images.Add(e.Miniatura);
				item.ImageIndex	= miniaturas.Images.Count - 1;
			}
			item.Text	= ObtenerTituloHoja(e.Hoja) + ": " + ObtenerTextoSituacion(e.Hoja);
			if(e.Hoja.SituacionPreFlight.TieneError)item.ForeColor	= Color.Red;
			else if(e.Hoja.SituacionPreFlight.TieneAdvertencia)item.ForeColor	= Color.DarkOrange;
			ListaHojasPreflightEventHandler	manejador	= HojaComprobada;
			if(manejador != null)manejador(this, new ListaHojasPreflightEventArgs(e.Indice, e.Hoja));
		}

		private void renderizador_Finalizado(object sender, EventArgs e)
		{
			if(IsDisposed || !IsHandleCreated)return;
			// Queued after the last sheet, so every sheet is shown before the end is raised.
			BeginInvoke(new EventHandler(FinalizarComprobacion), new object[]{sender, e});
		}

		private void FinalizarComprobacion(object sender, EventArgs e)
		{
			if(sender != renderizador)return;
			EventHandler	manejador	= ComprobacionFinalizada;
			if(manejador != null)manejador(this, EventArgs.Empty);
		}

		private void lista_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(composicion == null || lista.SelectedIndices.Count < 1)return;
			int	indice	= lista.SelectedIndices[0];
			ListaHojasPreflightEventHandler	manejador	= SeleccionModificada;
			if(manejador != null)manejador(this, new ListaHojasPreflightEventArgs(indice, composicion.Hojas[indice]));
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				Detener();
				miniaturas.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
