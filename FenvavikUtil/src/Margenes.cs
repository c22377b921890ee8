namespace Fenvavik.Util
{
	/// <summary>
	/// Márgenes de los cuatro lados, en milímetros.
	/// </summary>
	public class Margenes
	{
		public float Izquierdo;
		public float Derecho;
		public float Superior;
		public float Inferior;

		public Margenes()
		{
		}

		public Margenes(float izquierdo, float derecho, float superior, float inferior)
		{
			Izquierdo = izquierdo;
			Derecho = derecho;
			Superior = superior;
			Inferior = inferior;
		}
	}
}
