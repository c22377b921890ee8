/*
 * Row of PRFOLDERSTRUCT as FolderStructControl reads and writes it, with IdFolder as the key that
 * insertAccess sets from the inserted row.
 */
using System;

namespace fenvavik.ProductModel
{
    /// <summary>
    /// Carpeta del catalogo que agrupa productos de un tipo de trabajo.
    /// </summary>
    [Serializable]
    public class FolderStruct
    {
        public int IdFolder { get; set; }
        public int IdParentFolder { get; set; }
        public int IdWorkType { get; set; }
        /// <summary>
        /// giveFolderPath looks a folder up by matching this name against an enumFolderStruct
        /// member's name.
        /// </summary>
        public string FolderName { get; set; }
        public string FolderDescription { get; set; }
        public string FolderComments { get; set; }
        public string FolderIcon { get; set; }
        public string FolderPath { get; set; }
        public int FolderOrder { get; set; }
        public string LangCode { get; set; }
        public DateTime LastModifyDate { get; set; }
    }
}
