namespace fenvavik.iDesk
{
    /// <summary>
    /// Output types.
    /// </summary>
    public enum OutputTypes
    {
        /// <summary>
        /// Folder is 0, so it is the default value.
        /// </summary>
        Folder,
        /// <summary>
        /// CD is 1.
        /// </summary>
        CD,
        FTP,
        /// <summary>
        /// The folder chosen (a pen drive or any folder): the program reads the Folder choice by this name.
        /// </summary>
        USB = Folder
    }
}
