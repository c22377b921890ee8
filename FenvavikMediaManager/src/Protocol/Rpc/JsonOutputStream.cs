namespace Fenvavik.MediaManager.Protocol.Rpc
{
	/// <summary>
	/// A sink the serializer writes JSON text to. Every Write returns the stream itself so
	/// that writes can be chained.
	/// </summary>
	public abstract class JsonOutputStream
	{
		public abstract JsonOutputStream Write(string text);
		public abstract JsonOutputStream Write(char c);
		public abstract JsonOutputStream Write(char c, int count);
		public abstract JsonOutputStream Write(int i);
		public abstract JsonOutputStream Write(long l);
		public abstract void Flush();
	}
}
