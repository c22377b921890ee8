namespace fenvavik.iDesk
{
    /// <summary>
    /// Kinds of FTP connection; StandardFTP is the first member and so the default value.
    /// </summary>
    public enum enumFTPType
    {
        StandardFTP,
        SecureFTP
    };
}
