using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvavik.Controles.Animacion
{
	/// <summary>Nombres de las animaciones que reproduce el gestor.</summary>
	public sealed class Animaciones
	{
		private Animaciones() {}

		public const string TransicionPantalla = "TransicionPantalla";
	}

	/// <summary>
	/// Aviso de una animación: al iniciarse (EsIniciada) y al terminar, con el dato del usuario
	/// que se pasó a MostrarAnimacion.
	/// </summary>
	public class AnimacionEventArgs : EventArgs
	{
		private readonly AnimacionBase animacion;
		private readonly bool esIniciada;
		private readonly object userData;

		public AnimacionEventArgs(AnimacionBase animacion, bool esIniciada, object userData)
		{
			this.animacion = animacion;
			this.esIniciada = esIniciada;
			this.userData = userData;
		}

		public AnimacionBase Animacion { get { return animacion; } }
		public bool EsIniciada { get { return esIniciada; } }
		public bool EsFinalizada { get { return !esIniciada; } }
		public object UserData { get { return userData; } }
	}

	public delegate void AnimacionEventHandler(object sender, AnimacionEventArgs e);

	/// <summary>
	/// Animación de duración fija: avisa al empezar, cuenta sus cuadros con el temporizador del
	/// gestor y avisa al terminar.
	/// </summary>
	public abstract class AnimacionBase
	{
		private readonly string nombre;
		private readonly int duracionMs;

		public event AnimacionEventHandler AlReproducir;

		protected AnimacionBase(string nombre, int duracionMs)
		{
			this.nombre = nombre;
			this.duracionMs = duracionMs;
		}

		public string Nombre { get { return nombre; } }
		public int DuracionMs { get { return duracionMs; } }

		internal void Avisar(bool iniciada, object userData)
		{
			if (AlReproducir != null) AlReproducir(this, new AnimacionEventArgs(this, iniciada, userData));
		}
	}

	/// <summary>Paso de una pantalla (vista) a otra.</summary>
	public sealed class TransicionPantalla : AnimacionBase
	{
		public TransicionPantalla() : base(Animaciones.TransicionPantalla, 300) {}
	}

	/// <summary>
	/// Gestor de las animaciones de un formulario: reproduce una a la vez; mientras dura,
	/// IsAnimating es true.
	/// </summary>
	public class CtlAnimacion : Component
	{
		private readonly Hashtable animaciones = new Hashtable();
		private readonly Timer temporizador = new Timer();
		private int framesPerSecond = 25;
		private AnimacionBase animacionActual;
		private object userDataActual;
		private int cuadrosRestantes;

		public CtlAnimacion()
		{
			temporizador.Tick += new EventHandler(temporizador_Tick);
		}

		public CtlAnimacion(IContainer container) : this()
		{
			if (container != null) container.Add(this);
		}

		public int FramesPerSecond
		{
			get { return framesPerSecond; }
			set { framesPerSecond = Math.Max(1, value); }
		}

		public bool IsAnimating
		{
			get { return animacionActual != null; }
		}

		/// <summary>Registra las animaciones disponibles.</summary>
		public void Initialize()
		{
			if (!animaciones.Contains(Animaciones.TransicionPantalla))
				animaciones[Animaciones.TransicionPantalla] = new TransicionPantalla();
		}

		public AnimacionBase ObtenerAnimacion(string nombre)
		{
			return (AnimacionBase)animaciones[nombre];
		}

		/// <summary>
		/// Reproduce la animación sobre el área dada del formulario; no hace nada si ya hay una en
		/// curso o si la animación no existe.
		/// </summary>
		public void MostrarAnimacion(Form form, Rectangle bounds, string nombre, object userData)
		{
			AnimacionBase animacion = ObtenerAnimacion(nombre);
			if (animacion == null || IsAnimating) return;
			animacionActual = animacion;
			userDataActual = userData;
			cuadrosRestantes = Math.Max(1, animacion.DuracionMs * framesPerSecond / 1000);
			animacion.Avisar(true, userData);
			temporizador.Interval = Math.Max(1, 1000 / framesPerSecond);
			temporizador.Start();
		}

		private void temporizador_Tick(object sender, EventArgs e)
		{
			if (--cuadrosRestantes > 0) return;
			temporizador.Stop();
			AnimacionBase animacion = animacionActual;
			animacionActual = null;
			animacion.Avisar(false, userDataActual);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) temporizador.Dispose();
			base.Dispose(disposing);
		}
	}
}
