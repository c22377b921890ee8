/*
 * Declares the option flags and result states for a burn operation.
 */
using System;
using System.Windows.Forms;
using FoxBurnerNet;
using fenvavik.Controllers;
using fenvavik.Util;

namespace fenvavik.Burning
{
    /// <summary>
    /// Combinable bits, e.g. 0x0003 shows both the delete and check options.
    /// </summary>
    [Flags]
    public enum BurnControllerOptions: uint
    {
         ShowNone = 0x0000,
         ShowDeleteAfterBurn = 0x0001,
         ShowCheckAfterBurn = 0x0002,
    }

    public enum BurnStates
    {
        CancelledByUser,
        ErrorBurning,
        BurnOk
    }
}
