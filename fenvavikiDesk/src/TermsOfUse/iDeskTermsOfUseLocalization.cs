namespace fenvavik.iDesk
{
    /// <summary>
    /// Texts of the terms-of-use screen: Spanish defaults, replaced by the translator's literals.
    /// </summary>
    public class iDeskTermsOfUseLocalization
    {
        public string LocaleButtonRight1 = "Siguiente";
        public string LocaleButtonRight2 = "Anterior";
        public string LocaleFenvavikRights;
        public string LocaleTitleTermsOfUse = "Condiciones de uso";
        public string LocaleAcceptTermsOfUse = "No volver a mostrar esta página";
    }
}
