namespace fenvavik.iDesk
{
    /// <summary>
    /// Kinds of FTP connection; StandardFTP is the first member and so the default value.
    /// </summary>
    public enum enumFTPType
    {
        StandardFTP,
        SecureFTP,
        // Transfer mode, kept in the same setting: Passive shares 0 so that a laboratory's
        // transfer type 0 reads back as Passive; Active has a value of its own.
        Active,
        STANDARD = StandardFTP,
        FTP = StandardFTP,
        SECURE = SecureFTP,
        SFTP = SecureFTP,
        Passive = StandardFTP,
        Pasive = StandardFTP
    };
}
