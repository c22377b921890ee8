using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fenvavik.Tests.Engine;
using Fenvavik.Tests.IDesk;
using Xunit;

namespace Fenvavik.Tests.Albums
{
	public sealed partial class AlbumControllerTests
	{
		// The editor's "Add photos" dialog lists the photos whatever the case of their extension (as on Windows).
		[Fact]
		public void AddPhotosListsUpperAndLowerCaseExtensions()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			Iniciar(prueba.UbicacionPlantilla);
			iDeskAlbum.Presentacion.Vistas.VistaEditarAlbum editor = EsperarEditor();
			string fotos = Carpeta("nuevas"), actual = Environment.CurrentDirectory;
			foreach (string nombre in new[] { "UP1.JPG", "p1.jpg", "notas.txt" })
				File.WriteAllBytes(Path.Combine(fotos, nombre), new byte[0]);
			// the dialog opens on the current folder when Mono's dialog remembers none (it remembers the last one shown, for the next);
			// its files are read, then it is cancelled a second later (after 10 s at the latest)
			Action olvidar = () => typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("RemoveClassValue").Invoke(null, new object[] { "FileDialog", "LastFolder" });
			olvidar();
			Environment.CurrentDirectory = fotos;
			string[] listadas = null;
			DateTime limite = DateTime.Now.AddSeconds(10);
			Timer mirar = new Timer { Interval = 100 };
			mirar.Tick += delegate
			{
				Form dialogo = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
				if (dialogo == null) return;
				ListView archivos = OfflineIDesk.Descendants(dialogo).OfType<ListView>().FirstOrDefault(l => l.Items.Count > 0);
				if (archivos != null && listadas == null)
				{
					listadas = archivos.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
					limite = DateTime.Now.AddSeconds(1);
				}
				if (DateTime.Now < limite) return;
				mirar.Dispose();
				OfflineIDesk.Descendants(dialogo).OfType<Button>().Single(b => b.DialogResult == DialogResult.Cancel).PerformClick();
			};
			cerrarDialogos.Stop();
			mirar.Start();
			editor.Comandos.EfectuarComando(iDeskAlbum.Operacion.IdComando.AGREGAR_ARCHIVOS);
			Environment.CurrentDirectory = actual;
			olvidar();

			Assert.Equal(new[] { "UP1.JPG", "p1.jpg" }, listadas.OrderBy(n => n, StringComparer.Ordinal));
			prueba.Dispose();
		}
	}
}
