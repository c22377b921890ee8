/*
 * Output method settings defaulting to an active Imprimir method with pagination 5, JPEG
 * compression level 95, 200 DPI, DobleCara off, and empty destination, printer and tray.
 */
using System;
using O2S.Components.PDF4NET.Graphics.Shapes;

namespace PelbeRa.Configuracion
{
    [Serializable]
    public class ProductPDF2
    {
        public string Nombre = "ProductoPDF";
        public bool Activado = true;
        public int Paginacion = 5;
        public int LevelCompresion = 95;
        public ImageCompression TipoCompresion = ImageCompression.Jpeg;
        public int DPI = 200;
        public TipoTrabajo TipoMetodo = TipoTrabajo.Imprimir;
        public string RutaDestino = "";
        public string NombreImpresora = "";
        public bool DobleCara = false;
        public string Bandeja = "";

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to build Metodos entries.
        /// </summary>
        public ProductPDF2()
        {
        }

    }
}
