/*
 * Two identical uint flag sets name which post-burn choices to show; values combine bitwise.
 */
using System;

namespace iDeskBurn.Burning
{
	[FlagsAttribute]
	public enum BurnControllerOptions : uint
	{
		/// <summary>
		/// Zero sets no bits, so test it by equality.
		/// </summary>
		ShowNone = 0,
		ShowDeleteAfterBurn = 1 ,
		ShowCheckAfterBurn = 2 ,
	}


	[FlagsAttribute]
	public enum BurnControllerOptions_ : uint
	{
		ShowNone = 0,
		ShowDeleteAfterBurn = 1,
		ShowCheckAfterBurn = 2,
	}
}
