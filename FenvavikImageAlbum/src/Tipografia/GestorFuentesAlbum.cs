using System.Collections;
using System.Drawing;
using System.Globalization;
using Fenvavik.ImageAlbum.Atributos;
using Fenvavik.ImageAlbum.Almacenamiento;

namespace Fenvavik.ImageAlbum.Tipografia
{
	/// <summary>
	/// Fuentes que usan los textos del álbum, con su cuenta de uso.
	/// </summary>
	public sealed class GestorFuentesAlbum
	{
		private Hashtable fuentes = new Hashtable();

		public void VaciarCuentasUso()
		{
			fuentes.Clear();
		}

		public void RegistrarUso(FuenteTipo fuente)
		{
			fuentes[fuente.Familia] = fuente;
		}

		/// <summary>La familia está instalada.</summary>
		public bool ExisteFuente(string familia)
		{
			return BuscarFamilia(familia) != null;
		}

		/// <summary>La familia está instalada y tiene ese estilo.</summary>
		public bool ExisteEstiloFuente(string familia, EstiloFuente estilo)
		{
			FontFamily instalada = BuscarFamilia(familia);
			return instalada != null && instalada.IsStyleAvailable((FontStyle)estilo);
		}

		/// <summary>
		/// Si la fuente se puede llevar con el álbum (está instalada) y si su licencia lo permite.
		/// GDI+ no da las restricciones de la licencia de una fuente: una fuente instalada se
		/// toma como incrustable con licencia.
		/// </summary>
		public void EsFuenteIncrustable(string familia, out bool esIncrustable, out bool licenciaOtorgada)
		{
			esIncrustable = ExisteFuente(familia);
			licenciaOtorgada = esIncrustable;
		}

		private static FontFamily BuscarFamilia(string familia)
		{
			foreach (FontFamily instalada in FontFamily.Families)
			{
				if (string.Compare(instalada.Name, familia, true, CultureInfo.InvariantCulture) == 0)
				{
					return instalada;
				}
			}
			return null;
		}

		/// <summary>Anota como faltantes las fuentes usadas que no están instaladas.</summary>
		public void Validar(ContextoPreFlight contexto)
		{
			foreach (FuenteTipo fuente in fuentes.Values)
			{
				if (!fuente.EstaDisponible)
				{
					contexto.AgregarFaltante(fuente.Familia);
				}
			}
		}
	}
}
