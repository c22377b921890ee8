/*
 * Each FolderLangClass entry pairs a language code with a folder name and description, and
 * TraduccionCarpeta groups these entries in an array.
 */
namespace fenvavik.OrderLabManager.Tablas
{
    #region Traduccin CAS carpetas

    /// <summary>
    /// Idiomas de nombres de Carpetas
    /// </summary>
    public sealed class TraduccionCarpeta
    {
        /// <summary>
        /// Stays null until assigned.
        /// </summary>
        public FolderLangClass[] FolderLangClass;
    }
    public sealed class FolderLangClass
    {
        public string langCode;
        public string folderName;
        public string folderDescription;
    }

    #endregion
}
