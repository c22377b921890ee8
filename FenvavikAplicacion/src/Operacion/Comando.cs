using System;
using System.Collections;

namespace Fenvavik.Aplicacion.Operacion
{
	/// <summary>
	/// Manejadores de un comando que registra un propietario (una vista, un formulario, el
	/// controlador). Un mismo manejador se registra una sola vez.
	/// </summary>
	public sealed class ManejadorComando
	{
		private readonly ArrayList manejadores = new ArrayList();

		public event EventHandler AlEfectuarComando
		{
			add { if (value != null && !manejadores.Contains(value)) manejadores.Add(value); }
			remove { manejadores.Remove(value); }
		}

		internal void Efectuar(Comando comando)
		{
			foreach (EventHandler manejador in (ArrayList)manejadores.Clone())
				manejador(comando, EventArgs.Empty);
		}
	}

	/// <summary>
	/// Comando de usuario identificado por su clave (un valor de enumerado). Cada propietario añade
	/// sus manejadores con comando[propietario].AlEfectuarComando; al efectuarse, los manejadores
	/// reciben el comando como sender y leen sus Parametros. Un comando deshabilitado no se efectúa.
	/// </summary>
	public sealed class Comando
	{
		private readonly object clave;
		private bool habilitado = true;
		private object[] parametros = new object[0];
		private readonly Hashtable propietarios = new Hashtable();
		private readonly ArrayList ordenPropietarios = new ArrayList();
		internal readonly ArrayList Controles = new ArrayList();

		internal Comando(object clave)
		{
			this.clave = clave;
		}

		public object Clave
		{
			get { return clave; }
		}

		public bool Habilitado
		{
			get { return habilitado; }
			internal set { habilitado = value; }
		}

		/// <summary>Parámetros con los que se efectuó el comando por última vez.</summary>
		public object[] Parametros
		{
			get { return parametros; }
		}

		public bool TieneParametros
		{
			get { return parametros.Length > 0; }
		}

		public ManejadorComando this[object propietario]
		{
			get
			{
				if (propietario == null) throw new ArgumentNullException("propietario");
				ManejadorComando manejador = (ManejadorComando)propietarios[propietario];
				if (manejador == null)
				{
					manejador = new ManejadorComando();
					propietarios[propietario] = manejador;
					ordenPropietarios.Add(propietario);
				}
				return manejador;
			}
		}

		/// <summary>Quita los manejadores de un propietario (al liberarse una vista).</summary>
		internal void QuitarPropietario(object propietario)
		{
			propietarios.Remove(propietario);
			ordenPropietarios.Remove(propietario);
		}

		internal bool Efectuar(object[] parametros)
		{
			if (!habilitado) return false;
			this.parametros = parametros ?? new object[0];
			foreach (object propietario in (ArrayList)ordenPropietarios.Clone())
			{
				ManejadorComando manejador = (ManejadorComando)propietarios[propietario];
				if (manejador != null) manejador.Efectuar(this);
			}
			return true;
		}

		public override string ToString()
		{
			return Convert.ToString(clave);
		}
	}

	/// <summary>
	/// Marca un método (object sender, EventArgs e) como manejador de un comando; el gestor lo
	/// registra con GestorComandos.AgregarComandos(propietario) y deja el comando habilitado o no.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public sealed class ComandoAttribute : Attribute
	{
		private readonly bool habilitado;
		private readonly object clave;

		public ComandoAttribute(bool habilitado, object clave)
		{
			this.habilitado = habilitado;
			this.clave = clave;
		}

		public bool Habilitado
		{
			get { return habilitado; }
		}

		public object Clave
		{
			get { return clave; }
		}
	}
}
