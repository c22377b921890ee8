namespace fenvavik.ProductModel
{
    /// <summary>
    /// Idiomas admitidos en el modelo de producto
    /// </summary>
    public enum enumLangCode
    {
        /// <summary>
        /// These numbers are fixed ids, so changing one changes what stored values mean. The values
        /// run from 1, so the default 0 is not a named language.
        /// </summary>
        ES = 1,
        EN = 2,
        PT = 3,
        FR = 4,
        DE = 5,
        JA = 6,
        IT = 7,
        RU = 8,
        CA = 9,
        ZH = 10,
        BG = 11,
        CS = 12,
        DA = 13,
        EL = 14,
        EU = 15,
        FI = 16,
        GL = 17,
        HE = 18,
        HR = 19,
        HU = 20,
        KO = 21,
        NL = 22,
        BE = 23,
        NB = 24,
        PL = 25,
        /// <summary>
        /// AT and HANS are listed as codes here alongside the language codes.
        /// </summary>
        AT = 26,
        SK = 27,
        SV = 28,
        HANS = 29
    }

    /// <summary>
    /// Tipos de facturacion
    /// </summary>
    public enum enumBilling
    {
        /// <summary>
        /// Facturación por tramos de paginas
        /// </summary>
        TRAMOS = 0,
        /// <summary>
        /// Facturación por hojas impresas
        /// </summary>
        HOJAS = 1,
        /// <summary>
        /// Facturación por coste fijo
        /// </summary>
        COSTEFIJO = 2,
        /// <summary>
        /// Facturación por coste de hoja adicional
        /// </summary>
        HOJAADICIONAL = 3,
        /// <summary>
        /// Facturación por volumen
        /// </summary>
        VOLUMEN = 4,
        Ranges = TRAMOS,
        BillingSetupFee = COSTEFIJO,
        AREA = HOJAS,
        UNIT = TRAMOS,
        LINEAL = HOJAADICIONAL,
        RATE = COSTEFIJO,
        INITIAL_VALUE = COSTEFIJO
    }

    /// <summary>
    /// Tipo de trabajo: Impresion, Album, Regalo, etc
    /// </summary>
    public enum enumWorkTypes
    {
        /// <summary>
        /// Impresion
        /// </summary>
        Print = 1,
        /// <summary>
        /// Album (libro)
        /// </summary>
        Album = 2,
        /// <summary>
        /// Albumes, posters, etc
        /// </summary>
        Gift = 3,
        /// <summary>
        /// Composiciones, lona, vinilos, escaparates
        /// </summary>
        Composition = 4,
        /// <summary>
        /// CDs
        /// </summary>
        Cd = 5,
        /// <summary>
        /// Texto, logommt, personalizado
        /// </summary>
        Internet = 6,
        /// <summary>
        /// Galería de la web
        /// </summary>
        Promo = 7,
        /// <summary>
        /// Mailing (para los labs)
        /// </summary>
        Mail = 8,
    }

    /// <summary>
    /// Estructura de directorios del portal. Los nombres de los enumerados deben coincidir con los nombres de carpeta
    /// </summary>
    public enum enumFolderStruct
    {
        /// <summary>
        /// Member names must match folder names exactly, so renaming a member breaks the path it
        /// maps to. The numbers differ from enumWorkTypes, where Catalog is absent and Print is 1,
        /// so values do not cast across.
        /// </summary>
        Catalog = 1,
        Print = 2,
        Album = 3,
        Gift = 4,
        Composition = 5,
        Cd = 6,
        Internet = 7,
        Mail = 8
    }
}
