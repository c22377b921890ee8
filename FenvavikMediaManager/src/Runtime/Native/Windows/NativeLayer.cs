/*
 * Declares the Windows GetSystemInfo call from kernel32.dll and the structures it fills. The class
 * holds only these declarations and has a private constructor, so it cannot be instantiated.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

namespace Fenvavik.MediaManager.Runtime.Native.Windows
{
	internal sealed class NativeLayer
	{

		#region Structures

		/// <summary>
		/// Explicit offsets make dwOemId overlap the two 16-bit fields, as in the native union. On
		/// little-endian hosts, wProcessorArchitecture is the low half and wReserved the high half.
		/// </summary>
		[StructLayout(LayoutKind.Explicit)]public struct _PROCESSOR_INFO_UNION {
			[FieldOffset(0)] internal uint dwOemId;
			[FieldOffset(0)] internal ushort wProcessorArchitecture;
			[FieldOffset(2)] internal ushort wReserved;
		}

		/// <summary>
		/// Field order and types must match the native layout because the struct is marshalled by
		/// ref. Reordering fields would shift every value read back.
		/// </summary>
		public struct SYSTEM_INFO {     
			internal _PROCESSOR_INFO_UNION uProcessorInfo;
			public uint dwPageSize;
			public System.IntPtr lpMinimumApplicationAddress;      
			public System.IntPtr lpMaximumApplicationAddress;
			public System.IntPtr dwActiveProcessorMask; 
			public uint dwNumberOfProcessors; 
			public uint dwProcessorType; 
			public uint dwAllocationGranularity; 
			public ushort dwProcessorLevel; 
			public ushort dwProcessorRevision; 
		}
		#endregion

		#region Externals Kernel32.dll

		[SuppressUnmanagedCodeSecurity]
		[DllImport("kernel32.dll", EntryPoint="GetSystemInfo")]
		internal static extern void GetSystemInfo([MarshalAs(UnmanagedType.Struct)] ref SYSTEM_INFO lpSystemInfo);
		#endregion

		private NativeLayer() 
		{
		}
	}
}
