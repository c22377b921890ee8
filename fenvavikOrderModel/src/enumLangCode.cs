namespace fenvavik.OrderModel
{
    /// <summary>
    /// Members run 1 to 29 with no gaps. Default 0 matches no member, so an unset value is not a
    /// language. ToString and Enum.Parse use the member name, and Parse is case-sensitive unless
    /// told otherwise, so "es" fails where "ES" works. Renumbering breaks any value already stored
    /// as an int. Every member except the last is a two-letter code.
    /// </summary>
    public enum enumLangCode
    {
        /// <summary>
        /// Espanol
        /// </summary>
        ES = 1, 
        /// <summary>
        /// English
        /// </summary>
        EN = 2, 
        /// <summary>
        /// Portugal
        /// </summary>
        PT = 3, 
        /// <summary>
        /// French
        /// </summary>
        FR = 4, 
        /// <summary>
        /// Deutsch
        /// </summary>
        DE = 5, 
        /// <summary>
        /// Japanese
        /// </summary>
        JA = 6, 
        /// <summary>
        /// Italy
        /// </summary>
        IT = 7, 
        /// <summary>
        /// Russian
        /// </summary>
        RU = 8, 
        /// <summary>
        /// Catalan
        /// </summary>
        CA = 9, 
        /// <summary>
        /// Chinese
        /// </summary>
        ZH = 10, 
        /// <summary>
        /// Bulgarian
        /// </summary>
        BG = 11, 
        /// <summary>
        /// Czech
        /// </summary>
        CS = 12, 
        /// <summary>
        /// Danish
        /// </summary>
        DA = 13, 
        /// <summary>
        /// Greek
        /// </summary>
        EL = 14, 
        /// <summary>
        /// Euskadi
        /// </summary>
        EU = 15, 
        /// <summary>
        /// Finnish
        /// </summary>
        FI = 16, 
        /// <summary>
        /// Galego
        /// </summary>
        GL = 17, 
        /// <summary>
        /// Hebreo
        /// </summary>
        HE = 18, 
        /// <summary>
        /// Croatian
        /// </summary>
        HR = 19, 
        /// <summary>
        /// Hungarian
        /// </summary>
        HU = 20, 
        /// <summary>
        /// Korean
        /// </summary>
        KO = 21, 
        /// <summary>
        /// Dutch
        /// </summary>
        NL = 22, 
        /// <summary>
        /// Belgium
        /// </summary>
        BE = 23, 
        /// <summary>
        /// Norwegian
        /// </summary>
        NB = 24, 
        /// <summary>
        /// Polish
        /// </summary>
        PL = 25, 
        /// <summary>
        /// Austria
        /// </summary>
        AT = 26, 
        /// <summary>
        /// Slovak
        /// </summary>
        SK = 27, 
        /// <summary>
        /// Swedish
        /// </summary>
        SV = 28 , 

        /// <summary>
        /// Unlike the others this name is not two letters, so code that expects a two-letter code
        /// from ToString gets four here.
        /// </summary>
        HANS = 29
        
    }
}
