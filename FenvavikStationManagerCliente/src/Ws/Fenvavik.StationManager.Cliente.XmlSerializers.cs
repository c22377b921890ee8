/*
 * Public classes that XmlSerializer maps to and from XML, with an Autorizacion nesting its
 * Licencia; warning 1591 about missing doc comments is silenced for them.
 */
#pragma warning disable 1591

namespace Fenvavik.StationManager.Cliente.Ws {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Each public field serializes as an XML element named exactly after the field.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/soap/StationManager/")]
    public class Licencia {
        
        public string APLICACION;
        
        public string CLIENTE;
        
        public string CLAVE;
        
        public string MATRICULA;
        
        public string CERTIFICADO;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/soap/StationManager/")]
    public class Autorizacion {
        
        public Licencia LICENCIA;
        
        public bool TEMPORAL;
        
        public bool VIGENTE;
        
        /// <summary>
        /// MAXIMO and RESTANTE are plain ints with no range checks here.
        /// </summary>
        public int MAXIMO;
        
        public int RESTANTE;
    }
}

#pragma warning restore 1591
