namespace fenvavik.iDesk.iDeskSendOrderManager
{
    /// <summary>
    /// Steps of an order send, in the order SendOrderManager goes through them; NONE when no
    /// order is being sent.
    /// </summary>
    public enum SendStep
    {
        NONE,
        INITIALIZING,
        PREPARING,
        CONNECTING,
        SENDING,
        DISCONNECTING,
        SEND_MAIL,
        FINALIZING,
        END,
        CANCELLED,
        ERROR
    }

    /// <summary>
    /// Why a send stopped (SendOrderData.SetError); NONE while nothing failed.
    /// </summary>
    public enum SendErrorCode
    {
        NONE,
        EXCEPTION,
        CANCELLED,
        CANNOT_READ_DB,
        CANNOT_SAVE_XML,
        CANNOT_SAVE_STATUS,
        CANNOT_SEND_MAIL,
        CANNOT_CONNECT,
        CANNOT_RENAME,
        TRANSMISION_ERROR,
        FTP_SIZE_NOT_OK,
        MORE_THANONE_XML,
        FILE_NOT_FOUND
    }

    /// <summary>
    /// How SendProgress measures the send: file by file (FTP) or the one packed order (FTPZIP).
    /// </summary>
    public enum ProgressType
    {
        BY_FILE,
        BY_ORDER
    }
}
