using System;
using System.IO;

namespace fenvavik.iDesk.OrderImporter
{
	/// <summary>
	/// Importador de pedidos: cuando arranca una versión nueva, iDesk lo lanza para pasar al perfil
	/// del usuario los trabajos y pedidos que la instalación guarda en su carpeta de trabajo
	/// (Data\WorkFolder). Argumentos: carpeta de la instalación, nombre de la aplicación y modo
	/// (0 = escritorio). No sobrescribe lo que el perfil ya tiene.
	/// </summary>
	internal static class Program
	{
		private static int Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.Error.WriteLine("iDeskOrderImporter <install folder> <application name> [mode]");
				return 1;
			}

			string source = Path.Combine(Path.Combine(args[0], "Data"), "WorkFolder");
			string profile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Path.Combine("Fenvavik", "IDesk"));
			if (args[1] != "")
				profile = Path.Combine(profile, args[1]);
			string target = Path.Combine(Path.Combine(profile, "Data"), "WorkFolder");

			if (!Directory.Exists(source) || string.Equals(Path.GetFullPath(source), Path.GetFullPath(target), StringComparison.OrdinalIgnoreCase))
				return 0;
			int copied = Import(source, target);
			Console.WriteLine("{0} files imported into {1}", copied, target);
			return 0;
		}

		private static int Import(string source, string target)
		{
			int copied = 0;
			Directory.CreateDirectory(target);
			foreach (string file in Directory.GetFiles(source))
			{
				string to = Path.Combine(target, Path.GetFileName(file));
				if (!File.Exists(to))
				{
					File.Copy(file, to);
					copied++;
				}
			}
			foreach (string dir in Directory.GetDirectories(source))
				copied += Import(dir, Path.Combine(target, Path.GetFileName(dir)));
			return copied;
		}
	}
}
