/*
 * Tests GestorComandos. AgregarComandos registers the handlers of a view marked with Comando
 * attributes. Commands are run by enum id or by name string, and only while enabled. A linked
 * button's Enabled follows the command, and DiferirComando runs a command on a later pass of the
 * message loop.
 */
using System;
using System.Windows.Forms;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.Util.Traza;
using Xunit;

namespace Fenvavik.Tests.Framework
{
	public class ComandosTests
	{
		enum IdPrueba { GUARDAR, BORRAR }

		class VistaPrueba
		{
			public int Guardados;
			public int Borrados;
			public object[] ParametrosRecibidos;

			/// <summary>
			/// The first attribute argument is the starting enabled state: GUARDAR starts enabled,
			/// and BORRAR stays disabled until HabilitarComando is called.
			/// </summary>
			[Comando(true, IdPrueba.GUARDAR)]
			void GUARDAR(object sender, EventArgs e)
			{
				Guardados++;
				// The sender is the Comando, carrying the extra arguments given to
				// EfectuarComando.
				ParametrosRecibidos = ((Comando)sender).Parametros;
			}

			[Comando(false, IdPrueba.BORRAR)]
			void BORRAR(object sender, EventArgs e)
			{
				Borrados++;
			}
		}

		static GestorComandos Gestor(VistaPrueba vista)
		{
			GestorComandos gestor = new GestorComandos(new ContextoTraza());
			gestor.AgregarComandos(vista);
			return gestor;
		}

		[Fact]
		public void UnComandoRegistradoPorSuAtributoSeEfectua()
		{
			VistaPrueba vista = new VistaPrueba();
			GestorComandos gestor = Gestor(vista);

			// EfectuarComando returns true when the handler ran, false when the command is
			// disabled.
			Assert.True(gestor.EfectuarComando(IdPrueba.GUARDAR, "album.xml"));

			Assert.Equal(1, vista.Guardados);
			Assert.Equal(new object[] { "album.xml" }, vista.ParametrosRecibidos);
		}

		[Fact]
		public void UnComandoDeshabilitadoNoSeEfectuaHastaHabilitarlo()
		{
			VistaPrueba vista = new VistaPrueba();
			GestorComandos gestor = Gestor(vista);
			Button boton = new Button();
			// A button linked to a disabled command is disabled as well.
			gestor.AgregarComando(vista, IdPrueba.BORRAR, boton);

			Assert.False(gestor.EfectuarComando(IdPrueba.BORRAR));
			Assert.Equal(0, vista.Borrados);
			Assert.False(boton.Enabled);

			gestor.HabilitarComando(IdPrueba.BORRAR, true);
			Assert.True(boton.Enabled);
			// the handler added again by hand is still called once
			gestor.AgregarComando(vista, IdPrueba.BORRAR)[vista].AlEfectuarComando += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), vista, "BORRAR");
			// The command is found by its name string here, not its enum value.
			gestor.EfectuarComando("BORRAR");
			Assert.Equal(1, vista.Borrados);
		}

		[Fact]
		public void UnComandoDiferidoSeEfectuaEnLaSiguienteVueltaDelBucle()
		{
			VistaPrueba vista = new VistaPrueba();
			GestorComandos gestor = Gestor(vista);
			Button boton = new Button();
			// The button's Tag names the command that DiferirComando will run.
			boton.Tag = "GUARDAR";

			gestor.DiferirComando(boton, 7);
			Assert.Equal(0, vista.Guardados);

			// Pumping the message loop runs the deferred command with argument 7.
			Application.DoEvents();
			Assert.Equal(1, vista.Guardados);
			Assert.Equal(new object[] { 7 }, vista.ParametrosRecibidos);
		}
	}
}
