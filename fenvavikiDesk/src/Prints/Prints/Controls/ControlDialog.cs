/*
 * Gathers Win32 numeric constants for driving the common Open/Save file dialog at the native
 * level: option bits, an extended option bit, child control identifiers, window message codes and
 * dialog notification codes. The types hold only const fields and no methods, so they carry no
 * state and need no call order. The names follow the Win32 OFN_, WM_ and CDN_ families, so each
 * value must match the native definition exactly, or Windows will take it as a different option or
 * message.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.Win32;
using System.Drawing;

namespace fenvavik.iDesk.Prints.Controls
{
	#region OpenFileNameFlags
	/// <summary>
	/// Each value is a single distinct bit, so options combine with bitwise OR and are tested with
	/// AND. 0x01000000 and the bits between 0x02000000 and 0x10000000 have no name here.
	/// </summary>
	internal class OpenFileNameFlags
	{
		public const int ReadOnly = 0x00000001;
		public const int OverWritePrompt = 0x00000002;
		public const int HideReadOnly = 0x00000004;
		public const int NoChangeDir = 0x00000008;
		public const int ShowHelp = 0x00000010;
		public const int EnableHook = 0x00000020;
		public const int EnableTemplate = 0x00000040;
		public const int EnableTemplateHandle = 0x00000080;
		public const int NoValidate = 0x00000100;
		public const int AllowMultiSelect = 0x00000200;
		public const int ExtensionDifferent = 0x00000400;
		public const int PathMustExist = 0x00000800;
		public const int FileMustExist = 0x00001000;
		public const int CreatePrompt = 0x00002000;
		public const int ShareAware = 0x00004000;
		public const int NoReadOnlyReturn = 0x00008000;
		public const int NoTestFileCreate = 0x00010000;
		public const int NoNetworkButton = 0x00020000;
		public const int NoLongNames = 0x00040000;
		public const int Explorer = 0x00080000;
		public const int NoDereferenceLinks = 0x00100000;
		public const int LongNames = 0x00200000;
		public const int EnableIncludeNotify = 0x00400000;
		public const int EnableSizing = 0x00800000;
		public const int DontAddToRecent = 0x02000000;
		public const int ForceShowHidden = 0x10000000;
	}
	#endregion OpenFileNameFlags
	#region OpenFileNameFlagsEx
	/// <summary>
	/// Kept apart from OpenFileNameFlags because its bit belongs to a separate extended flags
	/// field; OR-ing 0x00000001 into the main flags would mean ReadOnly instead.
	/// </summary>
	internal class OpenFileNameFlagsEx
	{
		public const Int32 NoPlacesBar = 0x00000001;
	}
	#endregion OpenFileNameFlagsEx
	#region FileDialogControls
	/// <summary>
	/// These are identifiers of the dialog's child controls, not bits, so they are compared for
	/// equality and never combined.
	/// </summary>
	internal class FileDialogControls
	{
		public const uint LookInLabel = 0x0443;
		public const uint LookInComboBox = 0x0471;
		public const uint NavigationToolbar = 0x0440;
		public const uint PlacesBar = 0x04A0;
		public const uint UnknownListbox = 0x0460;
		public const uint ContentExplorer = 0x0461;

		public const uint FileNameLabel = 0x0442;
		public const uint FileNameComoboBoxEx = 0x047C;
		public const uint FileOfTypeLabel = 0x0441;
		public const uint FileOfTypeComboBox = 0x0470;
		public const uint OpenAsReadOnlyCheckBox = 0x0410;
		public const uint OpenSaveButton = 0x0001;
		public const uint CancelButton = 0x0002;
		public const uint HelpButton = 0x040E;
		/// <summary>
		/// As a uint this is the all-ones pattern, the same bits as -1 in a signed int, unlike the
		/// small identifiers above it.
		/// </summary>
		public const uint Grip = 0xFFFFFFFF;
	}
	#endregion FileDialogControls
	#region WindowMessage
	/// <summary>
	/// Message codes are grouped by topic rather than sorted by value, so check the whole list for
	/// a clash before adding a code.
	/// </summary>
	internal class WindowMessage
	{
		public const int Null = 0x0000;
		public const int Create = 0x0001;
		public const int Destroy = 0x0002;
		public const int Size = 0x0005;
		public const int Activate = 0x0006;
		public const int SetFocus = 0x0007;
		public const int KillFocus = 0x0008;
		public const int SetFont = 0x0030;
		public const int GetFont = 0x0031;
		public const int Paint = 0x000F;
		public const int Close = 0x0010;
		public const int Quit = 0x0012;
		public const int EraseBackground = 0x0014;
		public const int SettingChange = 0x001A;
		public const int InitDialog = 0x0110;
		public const int SetCursor = 0x0020;
		public const int MouseActivate = 0x0021;
		public const int WindowPositionChanging = 0x0046;
		public const int SetIcon = 0x0080;
		public const int NCCalcSize = 0x0083;
		public const int NCHitTest = 0x0084;
		public const int NCPaint = 0x0085;
		public const int NCActivate = 0x0086;
		public const int KeyDown = 0x0100;
		public const int KeyUp = 0x0101;
		public const int Char = 0x0102;
		public const int SysKeyDown = 0x0104;
		public const int SysKeyUp = 0x0105;
		public const int SysChar = 0x0106;
		public const int SysCommand = 0x0112;
		public const int Notify = 0x004E;
		public const int Timer = 0x0113;
		public const int MouseMove = 0x0200;
		public const int LeftButtonDown = 0x0201;
		public const int LeftButtonUp = 0x0202;
		public const int LeftButtonDblClick = 0x0203;
		public const int RightButtonDown = 0x0204;
		public const int RightButtonUp = 0x0205;
		public const int RightButtonDblClick = 0x0206;
		public const int MiddleButtonDown = 0x0207;
		public const int MiddleButtonUp = 0x0208;
		public const int MiddleButtonDblClick = 0x0209;
		public const int MouseWheel = 0x020A;
		public const int XButtonDown = 0x020B;
		public const int XButtonUp = 0x020C;
		public const int XButtonDblClick = 0x020D;
		public const int Sizing = 0x0214;
		public const int Moving = 0x0216;
		/// <summary>
		/// Written with three hex digits, but it is the same number as 0x02A3.
		/// </summary>
		public const int MouseLeave = 0x2A3;
	}
	#endregion WindowMessage
	#region CommonDlgNotification
	internal class CommonDlgNotification
	{
		/// <summary>
		/// unchecked is required because -601 lies outside the ushort range; the cast wraps it to
		/// 65536 - 601 = 64935.
		/// </summary>
		private const ushort First = unchecked((ushort)-601);
		public const ushort InitDone = CommonDlgNotification.First;
		/// <summary>
		/// Codes count downward from First: SelChange is 64934, and FileOk, five below First, is
		/// 64930. Each subtraction yields an int constant that still fits in a ushort, so no cast
		/// is needed.
		/// </summary>
		public const ushort SelChange = CommonDlgNotification.First - 1;
		public const ushort FolderChange = CommonDlgNotification.First - 2;
		public const ushort ShareViolation = CommonDlgNotification.First - 3;
		public const ushort Help = CommonDlgNotification.First - 4;
		public const ushort FileOk = CommonDlgNotification.First - 5;
		public const ushort TypeChange = CommonDlgNotification.First - 6;
		public const ushort IncludeItem = CommonDlgNotification.First - 7;
	}
	#endregion CommonDlgNotification
}
