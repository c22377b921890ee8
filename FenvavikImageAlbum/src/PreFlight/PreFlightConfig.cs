using System.IO;
using System.Xml.Serialization;

namespace Fenvavik.ImageAlbum.PreFlight
{
	/// <summary>
	/// Configuración de una comprobación PreFlight: el archivo spool a comprobar y el nivel
	/// (NivelPreFlight). Se lee de un archivo XML o se compone con los parámetros del proceso.
	/// </summary>
	[XmlRoot("PreFlight")]
	public sealed class PreFlightConfig
	{
		public PreFlightFileSpec Input;
		public string Level = NivelPreFlight.Errores;

		public static PreFlightConfig LeerArchivo(string ubicacion)
		{
			XmlSerializer serializador = new XmlSerializer(typeof(PreFlightConfig));
			using (FileStream stream = File.OpenRead(ubicacion))
			{
				return (PreFlightConfig)serializador.Deserialize(stream);
			}
		}
	}

	/// <summary>
	/// Archivo de entrada de PreFlight.
	/// </summary>
	public sealed class PreFlightFileSpec
	{
		[XmlAttribute]
		public string path;
	}
}
