/*
 * Two identical enums name how a burn ended: user cancel, error, or success.
 */
namespace iDeskBurn.Burning
{
	public enum BurnStates
	{
		CancelledByUser,
		ErrorBurning,
		BurnOk,
	}


	public enum BurnStates_
	{
		CancelledByUser,
		ErrorBurning,
		BurnOk,
	}
}
