namespace fenvavik.iDesk
{
    /// <summary>
    /// Kinds of FTP connection; StandardFTP is the first member and so the default value.
    /// </summary>
    public enum enumFTPType
    {
        StandardFTP,
        SecureFTP,
        // names the send-order code and the settings use: FTP/SFTP are the two kinds above,
        // Active/Passive the transfer mode the management server hands out (Pasive as it spells it)
        FTP = StandardFTP,
        SFTP = SecureFTP,
        Active,
        Passive,
        Pasive = Passive
    };
}
