namespace Fenvavik.Util.Traza
{
	/// <summary>
	/// Base de las clases que emiten sucesos a un contexto de traza.
	/// </summary>
	public abstract class EmisorTraza
	{
		private readonly IContextoTraza traza;

		protected EmisorTraza(IContextoTraza traza)
		{
			this.traza = traza;
		}

		public IContextoTraza Traza
		{
			get { return traza; }
		}
	}
}
