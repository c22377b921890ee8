using Fenvavik.ImageAlbum.Productos;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Decide qué hojas tiene una composición y con qué plantillas.
	/// </summary>
	public abstract class Maquetador : EmisorTraza
	{
		protected Maquetador(IContextoTraza traza) : base(traza)
		{
		}

		public abstract void Maquetar(CompositorComposicion compositor, Album album, Producto producto, ComposicionAlbum composicion);
	}

	/// <summary>
	/// Maquetado manual de un álbum: una hoja por plantilla, en el orden del álbum; el cliente
	/// pone después las fotos.
	/// </summary>
	public class MaquetadorALBUMManual : Maquetador
	{
		public MaquetadorALBUMManual(IContextoTraza traza) : base(traza)
		{
		}

		public override void Maquetar(CompositorComposicion compositor, Album album, Producto producto, ComposicionAlbum composicion)
		{
			foreach (PlantillaAlbum plantilla in album.Plantillas)
			{
				composicion.AgregarHoja(plantilla);
			}
			Traza.RegistrarSucesoF(AmbitoTraza.Modelo, "Manual layout sheets [{0}]", composicion.Hojas.Cuenta);
		}
	}

	/// <summary>
	/// Maquetado manual de un calendario: una hoja por plantilla (portada y meses).
	/// </summary>
	public sealed class MaquetadorManualCalendario : MaquetadorALBUMManual
	{
		public MaquetadorManualCalendario(IContextoTraza traza) : base(traza)
		{
		}
	}

	/// <summary>
	/// Maquetado de una composición de una sola hoja: la plantilla elegida, o la primera hoja normal
	/// del álbum (la que se produce; una tapa sola no), o si no hay ninguna la primera del álbum.
	/// </summary>
	public class MaquetadorCOMPOSITION : Maquetador
	{
		public MaquetadorCOMPOSITION(IContextoTraza traza) : base(traza)
		{
		}

		public override void Maquetar(CompositorComposicion compositor, Album album, Producto producto, ComposicionAlbum composicion)
		{
			PlantillaAlbum plantilla = composicion.PlantillaElegida;
			foreach (PlantillaAlbum candidata in album.Plantillas)
			{
				if (plantilla == null && candidata.EsHojaNormal)
				{
					plantilla = candidata;
				}
			}
			if (album.Plantillas.Cuenta > 0)
			{
				composicion.AgregarHoja(plantilla ?? album.Plantillas[0]);
			}
		}
	}

	/// <summary>
	/// Maquetado de un regalo: como una composición, una sola hoja.
	/// </summary>
	public sealed class MaquetadorGIFT : MaquetadorCOMPOSITION
	{
		public MaquetadorGIFT(IContextoTraza traza) : base(traza)
		{
		}
	}
}
