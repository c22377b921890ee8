/*
 * Checks that a trace context with a text-file receiver writes one line per registered event,
 * error and exception, in call order. Each line carries its kind and its scopes in brackets, and
 * the lines are read back once the trace is finished.
 */
using System;
using System.IO;
using Fenvavik.Util.Traza;
using Xunit;

namespace Fenvavik.Tests.Framework
{
	public class TrazaTests
	{
		[Fact]
		public void LaTrazaEscribeSusSucesosEnUnArchivoDeTexto()
		{
			// A GUID-named folder under the temp path keeps runs apart. It is deleted only when
			// every assertion above it passed.
			string carpeta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			ContextoTraza traza = new ContextoTraza();
			traza.AgregarReceptor(new ReceptorArchivoTexto(carpeta, new NomencladorLoteFijo("run.txt")));

			// Two scopes combined with | print as both names joined by a comma, as in
			// "[Configuracion, PreFlight]".
			traza.RegistrarSucesoF(AmbitoTraza.Configuracion | AmbitoTraza.PreFlight, "Parameter {0}=[{1}]", "lang", "es");
			traza.RegistrarErrorF(AmbitoTraza.Configuracion, "The preflight configuration file does not exists [{0}]", "cfg.xml");
			traza.RegistrarExcepcion(AmbitoTraza.Aplicacion, new InvalidOperationException("broken album"));
			traza.FinalizarTraza();

			string[] lineas = File.ReadAllLines(Path.Combine(carpeta, "run.txt"));
			Assert.Contains("[Suceso] [Configuracion, PreFlight] Parameter lang=[es]", lineas[0]);
			Assert.Contains("[Error] [Configuracion] The preflight configuration file does not exists [cfg.xml]", lineas[1]);
			Assert.Contains("[Excepcion] [Aplicacion] System.InvalidOperationException: broken album", lineas[2]);
			Directory.Delete(carpeta, true);
		}
	}
}
