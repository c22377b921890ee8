/*
 * Sends the session a command named "shutdown", with no parameters, through the base command's
 * Execute.
 */
namespace Fenvavik.MediaManager.Protocol
{
	public sealed class ShutdownCommand : MediaManagerCommand
	{
		public ShutdownCommand(MediaManagerSession session) : base(session) {}
		
		public override string Name {
			get {
				return "shutdown";
			}
		}
		
		public void Execute()
		{
			Execute(MediaManagerCommand.EmptyParams);
		}
	}
}
