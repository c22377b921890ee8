/*
 * Describes a picture operation with red, green, blue and alpha values, serialized as attributes
 * of an OpRgba element; Duplicar builds a new object from op and the four channels.
 */
using System;
using System.Xml.Serialization;

namespace Fenvavik.ImageAlbum.Catalogacion.Imagenes
{
    [Serializable, XmlType("OpRgba")]
    public sealed class InfoPictureOpRgba : InfoPictureOperation
    {
        /// <summary>
        /// Each channel defaults to zero, and a deserialized object keeps that zero for any
        /// attribute missing from the XML.
        /// </summary>
        [XmlAttribute]
        public float r = 0;
        [XmlAttribute]
        public float g = 0;
        [XmlAttribute]
        public float b = 0;
        [XmlAttribute]
        public float a = 0;

        #region constructores
        public InfoPictureOpRgba()
		{
            op = InfoPictureOp.None;
		}

        public InfoPictureOpRgba(InfoPictureOp op, float r, float g, float b, float a)
        {
            this.op = op;
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
        #endregion

        #region miembros de InfoPictureOperation
        public override InfoPictureOperation Duplicar()
        {
            return new InfoPictureOpRgba(op, r, g, b, a);
        }
	    #endregion
    }
}
