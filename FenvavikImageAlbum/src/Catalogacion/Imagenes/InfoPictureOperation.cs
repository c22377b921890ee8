using System;
using System.Xml.Serialization;

namespace Fenvavik.ImageAlbum.Catalogacion.Imagenes
{
	/// <summary>
	/// Operación de ajuste guardada en la ficha de una foto (InfoPicture.Operations); cada clase
	/// derivada se escribe con el nombre de su XmlType.
	/// </summary>
	[Serializable]
	public abstract class InfoPictureOperation
	{
		[XmlAttribute]
		public InfoPictureOp op = InfoPictureOp.None;

		/// <summary>Copia independiente de la operación.</summary>
		public abstract InfoPictureOperation Duplicar();
	}
}
