using System;
using System.Collections;

namespace Fenvavik.Util.Traza
{
	/// <summary>
	/// Contexto de traza que reparte cada suceso a todos sus receptores. Puede usarse desde
	/// varios hilos; un receptor que falla no detiene a los demás.
	/// </summary>
	public class ContextoTraza : IContextoTraza
	{
		private readonly ArrayList receptores = new ArrayList();

		public void AgregarReceptor(IReceptorTraza receptor)
		{
			if (receptor == null) throw new ArgumentNullException("receptor");
			// Un receptor igual a otro que ya está (el mismo archivo) no se añade dos veces.
			lock (receptores)
			{
				if (!receptores.Contains(receptor)) receptores.Add(receptor);
			}
		}

		public void RegistrarSuceso(AmbitoTraza ambito, string texto)
		{
			Registrar(TipoSuceso.Suceso, ambito, texto);
		}

		public void RegistrarSucesoF(AmbitoTraza ambito, string formato, params object[] args)
		{
			Registrar(TipoSuceso.Suceso, ambito, Formatear(formato, args));
		}

		public void RegistrarAdvertenciaF(AmbitoTraza ambito, string formato, params object[] args)
		{
			Registrar(TipoSuceso.Advertencia, ambito, Formatear(formato, args));
		}

		public void RegistrarError(AmbitoTraza ambito, string texto)
		{
			Registrar(TipoSuceso.Error, ambito, texto);
		}

		public void RegistrarErrorF(AmbitoTraza ambito, string formato, params object[] args)
		{
			Registrar(TipoSuceso.Error, ambito, Formatear(formato, args));
		}

		public void RegistrarExcepcion(AmbitoTraza ambito, Exception excepcion)
		{
			Registrar(TipoSuceso.Excepcion, ambito, excepcion == null ? string.Empty : excepcion.ToString());
		}

		/// <summary>
		/// Cierra todos los receptores y los quita del contexto.
		/// </summary>
		public void FinalizarTraza()
		{
			lock (receptores)
			{
				foreach (IReceptorTraza receptor in receptores)
				{
					try { receptor.Finalizar(); }
					catch {}
				}
				receptores.Clear();
			}
		}

		private void Registrar(TipoSuceso tipo, AmbitoTraza ambito, string texto)
		{
			DateTime momento = DateTime.Now;
			lock (receptores)
			{
				foreach (IReceptorTraza receptor in receptores)
				{
					// La traza nunca debe romper la operación que la emite.
					try { receptor.Registrar(momento, tipo, ambito, texto); }
					catch {}
				}
			}
		}

		private static string Formatear(string formato, object[] args)
		{
			if (formato == null) return string.Empty;
			if (args == null || args.Length == 0) return formato;
			try
			{
				return string.Format(formato, args);
			}
			catch (FormatException)
			{
				return formato;
			}
		}
	}
}
