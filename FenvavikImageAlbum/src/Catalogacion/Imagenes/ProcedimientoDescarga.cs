using System.Collections;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Catalogacion.Imagenes
{
	/// <summary>Situación de un procedimiento de descarga.</summary>
	public enum SituacionProcedimiento
	{
		PENDIENTE,
		FINALIZADO
	}

	/// <summary>
	/// Procedimiento con que el catálogo prepara unas fotos suyas (pantalla, miniatura y, si se
	/// pide, la copia original), con una prioridad; se puede cancelar mientras se procesa.
	/// </summary>
	public abstract class ProcedimientoDescarga : EmisorTraza
	{
		private readonly CatalogoImagenes catalogo;
		private readonly ICollection archivos;
		private readonly int prioridad;
		private readonly bool descargarOriginal;
		private SituacionProcedimiento situacion = SituacionProcedimiento.PENDIENTE;
		private volatile bool cancelado;

		protected ProcedimientoDescarga(CatalogoImagenes catalogo, ICollection archivos, int prioridad, bool descargarOriginal)
			: base(catalogo.Traza)
		{
			this.catalogo = catalogo;
			this.archivos = archivos;
			this.prioridad = prioridad;
			this.descargarOriginal = descargarOriginal;
		}

		protected CatalogoImagenes Catalogo
		{
			get { return catalogo; }
		}

		/// <summary>Las fotos (ArchivoCatalogoImagenes) del procedimiento.</summary>
		protected ICollection Archivos
		{
			get { return archivos; }
		}

		protected int Prioridad
		{
			get { return prioridad; }
		}

		protected bool DescargarOriginal
		{
			get { return descargarOriginal; }
		}

		protected bool EsCancelado
		{
			get { return cancelado; }
		}

		protected SituacionProcedimiento ObtenerSituacion()
		{
			return situacion;
		}

		protected void EstablecerSituacion(SituacionProcedimiento situacion)
		{
			this.situacion = situacion;
		}

		/// <summary>Procesa el procedimiento y devuelve en qué situación queda.</summary>
		public abstract SituacionProcedimiento Procesar();

		/// <summary>Detiene el procedimiento que se está procesando.</summary>
		public void Abortar()
		{
			cancelado = true;
			Cancelar();
		}

		protected abstract void Cancelar();
	}
}
