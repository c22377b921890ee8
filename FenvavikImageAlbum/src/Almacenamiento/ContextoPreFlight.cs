using System.Collections;
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Almacenamiento
{
	/// <summary>
	/// Contexto de una comprobación PreFlight: reúne los recursos que faltan. Se restaura antes
	/// de cada comprobación para contar cada una por separado.
	/// </summary>
	public sealed class ContextoPreFlight : EmisorTraza
	{
		private GestorImagenesAlbum gestorImagenes;
		private bool comprobarCuentaUso;
		private ArrayList faltantes = new ArrayList();
		private int totalDescartadas;
		private bool existeError;

		public ContextoPreFlight(IContextoTraza traza, GestorImagenesAlbum gestorImagenes) : base(traza)
		{
			this.gestorImagenes = gestorImagenes;
		}

		public GestorImagenesAlbum GestorImagenes
		{
			get { return gestorImagenes; }
		}

		/// <summary>Imágenes del álbum en que se buscan las que usan las figuras.</summary>
		public GestorImagenesAlbum ProveedorImagenes
		{
			get { return gestorImagenes; }
		}

		/// <summary>Imágenes que faltaban y se quitaron de las figuras.</summary>
		public int TotalDescartadas
		{
			get { return totalDescartadas; }
			set { totalDescartadas = value; }
		}

		public bool ExisteError
		{
			get { return existeError; }
			set { existeError = value; }
		}

		/// <summary>Si es cierto solo se comprueban los recursos con uso registrado.</summary>
		public bool ComprobarCuentaUso
		{
			get { return comprobarCuentaUso; }
			set { comprobarCuentaUso = value; }
		}

		public int TotalFaltantes
		{
			get { return faltantes.Count; }
		}

		public ICollection ListaFaltantes
		{
			get { return (ArrayList)faltantes.Clone(); }
		}

		public void AgregarFaltante(string recurso)
		{
			if (!faltantes.Contains(recurso))
			{
				Traza.RegistrarAdvertenciaF(AmbitoTraza.PreFlight, "Missing resource [{0}]", recurso);
				faltantes.Add(recurso);
			}
		}

		public void Restaurar()
		{
			faltantes.Clear();
			totalDescartadas = 0;
			existeError = false;
		}
	}
}
