/*
 * Checks that a tracer registered by name through IxTrace writes into a subfolder of the given
 * folder. Also checks that a Tracer set to Warning rejects Debug messages and rotates down to two
 * files. Each test deletes its fresh temp folder afterwards.
 */
using System;
using System.IO;
using System.Linq;
using fenvavik.utils.Diagnostic;
using Xunit;

namespace Fenvavik.Tests.Util
{
	public class TraceTests
	{
		[Fact]
		public void NamedTracerWritesItsLogFileUnderTheGivenFolder()
		{
			string dir = Path.Combine(Path.GetTempPath(), "trace" + Guid.NewGuid().ToString("N"));
			try
			{
				// The subfolder and file name given here are the path read back below; Remove in
				// finally unregisters the name.
				IxTrace.Add("SendOrderTest", dir, "Envio", "Logenvio.txt", 10485760, 2);
				IxTrace.Write("SendOrderTest", "pedido 42 enviado", TraceLevel.Debug, TraceType.Informational, "SendOrderManager.cs", "Send", "SendOrderManager");
				string text = File.ReadAllText(Path.Combine(Path.Combine(dir, "Envio"), "Logenvio.txt"));
				Assert.Contains("pedido 42 enviado", text);
				Assert.Contains("SendOrderManager", text);
			}
			finally
			{
				IxTrace.Remove("SendOrderTest");
				if (Directory.Exists(dir)) Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void TracerLeavesOutTracesOverItsLevelAndKeepsMaxFiles()
		{
			string dir = Path.Combine(Path.GetTempPath(), "trace" + Guid.NewGuid().ToString("N"));
			try
			{
				Tracer tracer = new Tracer(dir, "Log", "trazas.log", 200, 2, TraceLevel.Warning, TraceFormat.Text, false);
				Assert.False(tracer.Write("detalle", TraceLevel.Debug, TraceType.Normal, "", "", ""));
				// Ten messages of about 50 characters each far exceed the 200 given to the
				// constructor, which forces rotation.
				for (int i = 0; i < 10; i++)
					Assert.True(tracer.Write("error " + i + " con un texto largo para llenar el fichero", TraceLevel.Error, TraceType.Error, "", "f", "c"));
				Assert.Equal(new[] { "trazas.log", "trazas.log.1" }, Directory.GetFiles(Path.Combine(dir, "Log")).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal));
				Assert.Contains("error 9", File.ReadAllText(tracer.FilePath));
				// The rejected Debug message must not appear in the rotated file either.
				Assert.DoesNotContain("detalle", File.ReadAllText(tracer.FilePath + ".1"));
			}
			finally
			{
				if (Directory.Exists(dir)) Directory.Delete(dir, true);
			}
		}
	}
}
