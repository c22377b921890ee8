/*
 * Service configuration for XmlSerializer; the array attributes name the Metodos and Layouts lists
 * and declare their item types, so untyped ArrayList entries deserialize as ProductPDF2 and Layout
 * objects.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using fenvavik.PrintLayouts;
using O2S.Components.PDF4NET.Graphics.Shapes;

namespace PelbeRa.Configuracion
{
    /// <summary>
    /// Configuracion del servicio
    /// </summary>
    [Serializable]
    public class Config2
    {
        public bool Ticket;
        public string[][] Relaciones;
        [XmlArray("Metodos")]
        [XmlArrayItem("Metodo", typeof(ProductPDF2))]
        public ArrayList Metodos = new ArrayList();
        [XmlArray("Layouts")]
        [XmlArrayItem("Layout", typeof(Layout))]
        public ArrayList Layouts = new ArrayList();
        public string RutaTrabajo;

        /// <summary>
        /// Ticket starts true; Relaciones and RutaTrabajo start null.
        /// </summary>
        public Config2()
        {
            Ticket = true;
        }
    }
}
