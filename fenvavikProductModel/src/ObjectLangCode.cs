using System;

namespace fenvavik.ProductModel
{
    /// <summary>
    /// Nombre y descripciones de un objeto del catalogo (IDObject) en un idioma.
    /// </summary>
    [Serializable]
    public class ObjectLangCode
    {
        public uint IDObject { get; set; }
        public string LangCode { get; set; }
        public string LangNombre { get; set; }
        public string LangDescripcion { get; set; }
        public string LangDescripcionDetallada { get; set; }
    }
}
