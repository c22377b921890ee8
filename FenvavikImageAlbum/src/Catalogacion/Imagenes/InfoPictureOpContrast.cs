/*
 * Describes a picture operation with contrast, brightness and intensity values, which
 * XmlSerializer writes as attributes of an OpContrast element; Duplicar returns a new, separate
 * object holding the same op and values.
 */
using System;
using System.Xml.Serialization;

namespace Fenvavik.ImageAlbum.Catalogacion.Imagenes
{
    [Serializable, XmlType("OpContrast")]
    public sealed class InfoPictureOpContrast : InfoPictureOperation
    {
        [XmlAttribute]
        public float contrast = 0;
        [XmlAttribute]
        public float bright = 0;
        [XmlAttribute]
        public float intensity = 0;

        #region constructores
        /// <summary>
        /// XmlSerializer builds instances through this parameterless constructor, so a deserialized
        /// object starts with op None and zero values until the XML attributes overwrite them.
        /// </summary>
        public InfoPictureOpContrast()
		{
            op = InfoPictureOp.None;
		}

        public InfoPictureOpContrast(InfoPictureOp op, float contrast, float bright, float intensity)
        {
            this.op = op;
            this.contrast = contrast;
            this.bright = bright;
            this.intensity = intensity;
        }
        #endregion

        #region miembros de InfoPictureOperation
        public override InfoPictureOperation Duplicar()
        {
            return new InfoPictureOpContrast(op, contrast, bright, intensity);
        }
	    #endregion
    }
}
