using fenvavik.ODBDManager.Bases;
using fenvavik.utils.Database;

namespace fenvavik.ODBDManager.Jobs
{
	/// <summary>
	/// The jobs of the orders in the local database (ODJOBS).
	/// </summary>
	public class JobControl : BaseControl
	{
		public JobControl(DataBaseConnection bd)
			: base(bd) { }
	}
}
