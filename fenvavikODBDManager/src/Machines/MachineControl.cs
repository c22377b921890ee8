using fenvavik.ODBDManager.Bases;
using fenvavik.utils.Database;

namespace fenvavik.ODBDManager.Machines
{
	/// <summary>
	/// The kiosk machine's record; the dealer save opens it beside the dealer table.
	/// </summary>
	public class MachineControl : BaseControl
	{
		public MachineControl(DataBaseConnection bd)
			: base(bd) { }
	}
}
