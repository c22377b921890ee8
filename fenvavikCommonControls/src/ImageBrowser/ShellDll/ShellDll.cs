/*
 * Declares two shell COM interfaces for interop: each is an IUnknown-based import bound to its
 * Guid interface ID. Every method carries PreserveSig, so int results come back as raw HRESULTs
 * instead of being turned into exceptions.
 */
namespace fenvavik.CommonControls.ImageBrowser.ShellDll
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("0000010f-0000-0000-C000-000000000046")]
    public interface IAdviseSink
    {
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void OnDataChange(ref ShellAPI.FORMATETC pformatetcIn, ref ShellAPI.STGMEDIUM pmedium);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        void OnViewChange(int dwAspect, int lindex);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        void OnRename(IntPtr pmk);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        void OnSave();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        void OnClose();
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("000214e4-0000-0000-c000-000000000046")]
    public interface IContextMenu
    {
        /// <summary>
        /// Adds the object's commands to the menu handle at position iMenu, using command IDs from
        /// idCmdFirst through idCmdLast.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int QueryContextMenu(
            IntPtr hmenu,
            uint iMenu,
            uint idCmdFirst,
            uint idCmdLast,
            ShellAPI.CMF uFlags);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        int InvokeCommand(ref ShellAPI.CMINVOKECOMMANDINFOEX info);

        /// <summary>
        /// Fills the caller's byte buffer, cch in size, with text for command idcmd of the kind
        /// chosen by uflags.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int GetCommandString(
            uint idcmd,
            ShellAPI.GCS uflags,
            uint reserved,
            [MarshalAs(UnmanagedType.LPArray)] byte[] commandstring,
            int cch);
    }
}
