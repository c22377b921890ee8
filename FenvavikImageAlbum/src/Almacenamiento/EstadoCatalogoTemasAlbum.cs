/*
 * Holds the XML-serializable state of a catalogue of album themes: a root element with an array of
 * theme entries, each with an availability flag, identifiers, texts and a thumbnail.
 */
using System;
using System.Xml.Serialization;

namespace Fenvavik.ImageAlbum.Almacenamiento  {

    [Serializable]
    [XmlType(TypeName = "CatalogoTemasAlbum")]
    public sealed class EstadoCatalogoTemasAlbum {

        public EstadoCatalogoTemasAlbum () {
        }

        /// <summary>
        /// Starts empty, not null, so a new catalogue serializes and can be looped over without
        /// null checks.
        /// </summary>
        public EstadoTemaAlbum[] Temas = new EstadoTemaAlbum[ 0 ];
    }

    [Serializable]
    [XmlType(TypeName = "TemaAlbum")]
    public sealed class EstadoTemaAlbum {

        public EstadoTemaAlbum () {
        }

        [XmlAttribute]
        public bool disponible = false;

        [XmlAttribute]
        public string clave = string.Empty;

        public string titulo = string.Empty;

        public string descripcion = string.Empty;

        [XmlAttribute]
        public string codigo = string.Empty;

        [XmlAttribute]
        public string miniatura = string.Empty;
    }

}
