/*
 * Declares the delegate signatures for error, progress, status, completion, info-text and finalize
 * events; write and erase completion share JobDoneEventArgs, while finalize passes plain EventArgs
 * with no data.
 */
using System;

namespace GardeRio
{
    #region Definiciones de eventos

    public delegate void ErrorHandler(object sender, ErrorEventArgs pe);
    public delegate void ProgressHandler(object sender, ProgressEventArgs pe);
    public delegate void StatusChangedHandler(object sender, StatusChangedEventArgs pe);
    public delegate void WriteDoneHandler(object sender, JobDoneEventArgs e);
    public delegate void EraseDoneHandler(object sender, JobDoneEventArgs e);
    public delegate void InfoTextHandler(object sender, InfoTextEventArgs e);
    public delegate void FinalizeHandler(object sender, EventArgs e);    

    #endregion
}
