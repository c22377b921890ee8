using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using Fenvavik.Util.Traza;

namespace Fenvavik.Aplicacion.Operacion
{
	/// <summary>
	/// Enlaza un comando con un tipo de control (botón, barra de herramientas...): el control sigue
	/// el estado habilitado del comando. Efectuarlo al pulsar el control es cosa del formulario
	/// (DiferirComando con el control, su Tag o la Key de la herramienta).
	/// </summary>
	public interface IEnlazadorComando
	{
		/// <summary>True si el control es del tipo que enlaza.</summary>
		bool Admite(object control);

		/// <summary>Refleja en el control el estado habilitado del comando.</summary>
		void Habilitar(Comando comando, object control, bool habilitado);
	}

	/// <summary>
	/// Comandos de una sesión: se registran por clave, se habilitan y deshabilitan (y con ellos los
	/// controles enlazados), y se efectúan en el momento (EfectuarComando) o en la próxima vuelta del
	/// bucle de mensajes (DiferirComando). Las claves se comparan por su texto, así que un comando
	/// IdComando.GUARDAR se alcanza también con "GUARDAR" o con un botón cuyo Tag sea "GUARDAR".
	/// </summary>
	public sealed class GestorComandos : EmisorTraza
	{
		private readonly Hashtable comandos = new Hashtable(StringComparer.OrdinalIgnoreCase);
		private readonly ArrayList enlazadores = new ArrayList();
		private Control marshal;

		public GestorComandos(IContextoTraza traza) : base(traza)
		{
			enlazadores.Add(new EnlazadorControl());
			// Control creado en el hilo de la interfaz: DiferirComando pasa por su cola de mensajes.
			marshal = new Control();
			IntPtr handle = marshal.Handle;
		}

		public void AgregarEnlazador(IEnlazadorComando enlazador)
		{
			if (enlazador == null) throw new ArgumentNullException("enlazador");
			enlazadores.Insert(0, enlazador);
		}

		/// <summary>
		/// Registra (o recupera) el comando de la clave y le enlaza los controles dados.
		/// </summary>
		public Comando AgregarComando(object propietario, object clave, params object[] controles)
		{
			if (propietario == null) throw new ArgumentNullException("propietario");
			if (clave == null) throw new ArgumentNullException("clave");
			string nombre = clave.ToString();
			Comando comando = (Comando)comandos[nombre];
			if (comando == null)
			{
				comando = new Comando(clave);
				comandos[nombre] = comando;
			}
			if (controles != null)
			{
				foreach (object control in controles)
				{
					if (control == null || comando.Controles.Contains(control)) continue;
					foreach (IEnlazadorComando enlazador in enlazadores)
					{
						if (enlazador.Admite(control))
						{
							comando.Controles.Add(control);
							enlazador.Habilitar(comando, control, comando.Habilitado);
							break;
						}
					}
				}
			}
			return comando;
		}

		/// <summary>
		/// Registra los métodos del propietario marcados con [Comando(habilitado, clave)].
		/// </summary>
		public void AgregarComandos(object propietario)
		{
			if (propietario == null) throw new ArgumentNullException("propietario");
			foreach (MethodInfo metodo in propietario.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				foreach (ComandoAttribute atributo in metodo.GetCustomAttributes(typeof(ComandoAttribute), true))
				{
					Comando comando = AgregarComando(propietario, atributo.Clave);
					comando[propietario].AlEfectuarComando += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), propietario, metodo);
					HabilitarComando(atributo.Clave, atributo.Habilitado);
				}
			}
		}

		/// <summary>Quita los manejadores que registró un propietario.</summary>
		public void QuitarComandos(object propietario)
		{
			foreach (Comando comando in comandos.Values)
				comando.QuitarPropietario(propietario);
		}

		public Comando ObtenerComando(object clave)
		{
			object id = ObtenerClave(clave);
			return id == null ? null : (Comando)comandos[id.ToString()];
		}

		public void HabilitarComando(object clave, bool habilitado)
		{
			Comando comando = ObtenerComando(clave);
			if (comando == null) return;
			comando.Habilitado = habilitado;
			HabilitarControles(comando);
		}

		/// <summary>Vuelve a reflejar en los controles enlazados el estado de cada comando.</summary>
		public void HabilitarControles()
		{
			foreach (Comando comando in comandos.Values)
				HabilitarControles(comando);
		}

		/// <summary>
		/// Efectúa el comando en el momento. Devuelve false si no existe o está deshabilitado.
		/// </summary>
		public bool EfectuarComando(object clave, params object[] parametros)
		{
			Comando comando = ObtenerComando(clave);
			if (comando == null)
			{
				Traza.RegistrarErrorF(AmbitoTraza.Comando, "Unknown command [{0}]", clave);
				return false;
			}
			try
			{
				return comando.Efectuar(parametros);
			}
			catch (Exception ex)
			{
				Traza.RegistrarExcepcion(AmbitoTraza.Comando, ex);
				throw;
			}
		}

		/// <summary>
		/// Efectúa el comando en la próxima vuelta del bucle de mensajes, cuando termine lo que se
		/// está haciendo ahora. El estado habilitado se mira al efectuarlo.
		/// </summary>
		public void DiferirComando(object clave, params object[] parametros)
		{
			object id = ObtenerClave(clave);
			marshal.BeginInvoke(new EfectuarDiferido(EfectuarDiferidoEnBucle), new object[] { id, parametros });
		}

		private delegate void EfectuarDiferido(object clave, object[] parametros);

		private void EfectuarDiferidoEnBucle(object clave, object[] parametros)
		{
			EfectuarComando(clave, parametros);
		}

		/// <summary>
		/// Clave de comando de una fuente: el propio comando, el comando al que se enlazó un control
		/// (o si no su Tag), la Key de una herramienta o el valor dado.
		/// </summary>
		private object ObtenerClave(object fuente)
		{
			Comando comando = fuente as Comando;
			if (comando != null) return comando.Clave;
			foreach (Comando enlazado in comandos.Values)
				if (enlazado.Controles.Contains(fuente)) return enlazado.Clave;
			Control control = fuente as Control;
			if (control != null) return control.Tag != null ? control.Tag : control.Name;
			if (fuente != null && !(fuente is string) && !(fuente is Enum))
			{
				PropertyInfo key = fuente.GetType().GetProperty("Key", typeof(string));
				if (key != null) return key.GetValue(fuente, null);
			}
			return fuente;
		}

		private void HabilitarControles(Comando comando)
		{
			foreach (object control in comando.Controles)
			{
				foreach (IEnlazadorComando enlazador in enlazadores)
				{
					if (enlazador.Admite(control))
					{
						enlazador.Habilitar(comando, control, comando.Habilitado);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Enlace de los controles de Windows Forms: Enabled sigue al comando.
		/// </summary>
		private sealed class EnlazadorControl : IEnlazadorComando
		{
			public bool Admite(object control)
			{
				return control is Control;
			}

			public void Habilitar(Comando comando, object control, bool habilitado)
			{
				((Control)control).Enabled = habilitado;
			}
		}
	}
}
