using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
 
namespace Fenvavik.MediaManager.FileSystem.Native.Windows
{
  /// <summary>
  /// SafeHandle class wrapper for SafeFindHandle handle
  /// </summary>
  internal sealed class SafeFindHandle : IDisposable
  {
    #region Members

    /// <summary>
    /// Internal handle variable
    /// </summary>
    private IntPtr _handle;

    #endregion


    #region Constructor & helpers

    /// <summary>
    /// Initializes a new instance of the <see cref="T:SafeFindHandle"/> class.
    /// </summary>
    /// <param name="handle">Handle to bind instance.</param>
    public SafeFindHandle(IntPtr handle)
    {
      _handle = handle;
      // Zero and -1 handles are never closed, so the finalizer would have nothing to do.
      if (IsInvalidHandle(handle))
      {
        // no need to call finalizer
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Finalizes an instance of the <see cref="SafeFindHandle"/> class.
    /// </summary>
    ~SafeFindHandle()
    {
      this.Dispose(false);
    }

    /// <summary>
    /// Determines whether the specified hadle is invalid.
    /// </summary>
    /// <param name="handle">Handle to check.</param>
    /// <returns>
    /// 	<c>true</c> if the specified hadle is invalid; otherwise, <c>false</c>.
    /// </returns>
    private static bool IsInvalidHandle(IntPtr handle)
    {
      if (handle == IntPtr.Zero)
      {
        return true;
      }
      return handle == new IntPtr(-1);
    }

    #endregion


    #region IDisposable Members

    /// <summary>
    /// Disposes the handle.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
    }

    /// <summary>
    /// Disposes the handle.
    /// </summary>
    /// <param name="disposing">Should the managed members be disposed ?</param>
    private void Dispose(bool disposing)
    {
      // If FindClose fails, the handle is kept and the finalizer stays registered, so the release
      // is tried again at finalization.
      if (!IsInvalid && ReleaseHandle())
      {
        if (disposing)
        {
          // Only an explicit Dispose suppresses the finalizer. When called from the finalizer,
          // finalization is already under way.
          System.GC.SuppressFinalize(this);
        }
      }
    }

    #endregion

    #region Members

    /// <summary>
    /// Releases the handle.
    /// </summary>
    private bool ReleaseHandle()
    {
      if (!NativeLayer.FindClose(_handle))
      {
        return false;
      }
      // Zeroing the handle makes IsInvalid true, so a second Dispose or the finalizer never closes
      // it again.
      _handle = IntPtr.Zero;
      return true;
    }

    /// <summary>
    /// Get the handle.
    /// </summary>
    public IntPtr Handle
    {
      get
      {
        return _handle;
      }
    }

    /// <summary>
    /// Checks if the handle is valid.
    /// </summary>
    public bool IsInvalid
    {
      get
      {
        return IsInvalidHandle(_handle);
      }
    }

    #endregion
  }
}
