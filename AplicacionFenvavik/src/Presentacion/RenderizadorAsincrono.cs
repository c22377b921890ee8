using System;
using System.Drawing;
using System.Threading;
using Fenvavik.Util.Traza;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Presentacion;

namespace AplicacionFenvavik.Presentacion
{	
	/// <summary>
	/// Handler signature for events that carry RenderizadorAsincronoEventArgs.
	/// </summary>
	public delegate void RenderizadorAsincronoEventHandler(object sender, RenderizadorAsincronoEventArgs e);

	/// <summary>
	/// Hoja dibujada por el renderizador: su posición en la composición y su miniatura.
	/// </summary>
	public sealed class RenderizadorAsincronoEventArgs : EventArgs
	{
		private int	indice;
		private PaginaComposicionBase	hoja;
		private Image	miniatura;

		public RenderizadorAsincronoEventArgs(int indice, PaginaComposicionBase hoja, Image miniatura)
		{
			this.indice	= indice;
			this.hoja	= hoja;
			this.miniatura	= miniatura;
		}

		public int Indice	{get{return indice;}}
		public PaginaComposicionBase Hoja	{get{return hoja;}}
		/// <summary>
		/// Null when the sheet could not be drawn.
		/// </summary>
		public Image Miniatura	{get{return miniatura;}}
	}

	/// <summary>
	/// Dibuja en un hilo de trabajo, una tras otra, las miniaturas de las hojas de una composición
	/// a través de la vista de diseño (y así de su clasificador). Avisa de cada hoja dibujada y del
	/// final; los avisos llegan en el hilo de trabajo.
	/// </summary>
	public sealed class RenderizadorAsincrono : EmisorTraza, IDisposable
	{
		private VistaDiseño	vista;
		private Size	tamañoMiniatura;
		private Thread	hilo;
		private volatile bool	detener;

		public event RenderizadorAsincronoEventHandler HojaRenderizada;
		public event EventHandler Finalizado;

		public RenderizadorAsincrono(IContextoTraza traza, VistaDiseño vista, Size tamañoMiniatura)
		:base(traza)
		{
			if(vista == null)throw(new ArgumentNullException("vista"));
			this.vista	= vista;
			this.tamañoMiniatura	= tamañoMiniatura;
		}

		public bool EnEjecucion
		{
			get {return hilo != null && hilo.IsAlive;}
		}

		public void Iniciar(ComposicionAlbum composicion)
		{
			if(composicion == null)throw(new ArgumentNullException("composicion"));
			Detener();
			detener	= false;
			hilo	= new Thread(delegate() { Renderizar(composicion); });
			hilo.IsBackground	= true;
			hilo.Name	= "RenderizadorAsincrono";
			hilo.Start();
		}

		/// <summary>
		/// Stops after the sheet being drawn; no further notice is raised, not even Finalizado.
		/// </summary>
		public void Detener()
		{
			detener	= true;
			if(hilo != null && hilo != Thread.CurrentThread)
				hilo.Join(5000);
			hilo	= null;
		}

		public void Dispose()
		{
			Detener();
		}

		private void Renderizar(ComposicionAlbum composicion)
		{
			int	indice	= 0;
			foreach(PaginaComposicionBase hoja in composicion.Hojas)
			{
				if(detener)return;
				Image	miniatura	= RenderizarHoja(hoja);
				if(detener)
				{
					if(miniatura != null)miniatura.Dispose();
					return;
				}
				RenderizadorAsincronoEventHandler	manejador	= HojaRenderizada;
				if(manejador != null)manejador(this, new RenderizadorAsincronoEventArgs(indice, hoja, miniatura));
				indice++;
			}
			EventHandler	fin	= Finalizado;
			if(!detener && fin != null)fin(this, EventArgs.Empty);
		}

		private Image RenderizarHoja(PaginaComposicionBase hoja)
		{
			try
			{
				// The sheet keeps its proportions inside the thumbnail size.
				SizeF	tamaño	= hoja.ObtenerDiseño().Tamaño;
				float	escala	= Math.Min(tamañoMiniatura.Width / Math.Max(1f, tamaño.Width), tamañoMiniatura.Height / Math.Max(1f, tamaño.Height));
				Rectangle	area	= new Rectangle(0, 0, Math.Max(1, (int)(tamaño.Width * escala)), Math.Max(1, (int)(tamaño.Height * escala)));
				Bitmap	miniatura	= new Bitmap(area.Width, area.Height);
				using(Graphics g = Graphics.FromImage(miniatura))
				{
					g.Clear(Color.White);
					vista.Dibujar(g, hoja, area);
				}
				return miniatura;
			}
			catch(Exception ex)
			{
				Traza.RegistrarExcepcion(AmbitoTraza.Presentacion, ex);
				return null;
			}
		}
	}
}
