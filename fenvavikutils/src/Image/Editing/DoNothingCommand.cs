/*
 * Placeholder command of type None: its Process leaves the image untouched and its Clone returns a
 * fresh instance.
 */
using Leadtools;

namespace fenvavik.utils.Image.Editing
{
	/// <summary>
	/// Summary description for DoNothing.
	/// </summary>
	public class DoNothingCommand:BaseCommand
	{
		public DoNothingCommand():base(fenvavik.utils.Image.Editing.CommandType.None)
		{}

		public override void Process(IRasterImage im)
		{
		}

		public override BaseCommand Clone()
		{
			return new DoNothingCommand();
		}
	}
}
