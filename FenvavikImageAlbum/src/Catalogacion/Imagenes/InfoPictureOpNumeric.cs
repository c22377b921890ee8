/*
 * Describes a picture operation driven by a single magnitude, serialized as an attribute of an
 * OpNumeric element; Duplicar copies op and magnitude into a new object.
 */
using System;
using System.Xml.Serialization;


namespace Fenvavik.ImageAlbum.Catalogacion.Imagenes
{
    [Serializable, XmlType("OpNumeric")]
    public sealed class InfoPictureOpNumeric : InfoPictureOperation
    {
        [XmlAttribute]
        public float magnitude = 0;

        #region constructores
        public InfoPictureOpNumeric()
		{
            op = InfoPictureOp.None;
		}

        public InfoPictureOpNumeric(InfoPictureOp op, float magnitude)
        {
            this.op = op;
            this.magnitude = magnitude;
        }
        #endregion

        #region miembros de InfoPictureOperation
        /// <summary>
        /// The float magnitude is copied by value, so changing the copy's magnitude leaves this
        /// instance unchanged.
        /// </summary>
        public override InfoPictureOperation Duplicar()
        {
            return new InfoPictureOpNumeric(op, magnitude);
        }
	    #endregion
    }
}
