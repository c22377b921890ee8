using System.Collections;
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

		public void RegistrarUso(EstiloFuente fuente)
		{
			fuentes[fuente.Familia] = fuente;
		}

		/// <summary>Anota como faltantes las fuentes usadas que no están instaladas.</summary>
		public void Validar(ContextoPreFlight contexto)
		{
			foreach (EstiloFuente fuente in fuentes.Values)
			{
				if (!fuente.EstaDisponible)
				{
					contexto.AgregarFaltante(fuente.Familia);
				}
			}
		}
	}
}
