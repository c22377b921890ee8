using fenvavik.utils.Database;

namespace fenvavik.ODBDManager.Bases
{
	/// <summary>
	/// Base of the table classes: the database their queries run on.
	/// </summary>
	public class BaseControl
	{
		protected DataBaseConnection bd;

		public BaseControl(DataBaseConnection bd)
		{
			this.bd = bd;
		}
	}
}
