using System.Collections;

namespace Fenvavik.Util.Colecciones
{
	/// <summary>
	/// Lista enlazada de los elementos de una colección, que se recorre en ciclo.
	/// </summary>
	public class Lista
	{
		public sealed class Nodo
		{
			internal Nodo proximo;
			private readonly Lista lista;
			private readonly object objeto;

			internal Nodo(Lista lista, object objeto)
			{
				this.lista = lista;
				this.objeto = objeto;
			}

			public object Objeto { get { return objeto; } }

			/// <summary>
			/// El siguiente; null tras el último.
			/// </summary>
			public Nodo Proximo { get { return proximo; } }

			/// <summary>
			/// El siguiente; tras el último, el primero otra vez.
			/// </summary>
			public Nodo ProximoCiclico { get { return proximo ?? lista.inicio; } }

			public bool EsUltimo { get { return proximo == null; } }
		}

		private Nodo inicio;

		public Lista(ICollection elementos)
		{
			Nodo ultimo = null;
			foreach (object elemento in elementos)
			{
				Nodo nodo = new Nodo(this, elemento);
				if (ultimo == null)
					inicio = nodo;
				else
					ultimo.proximo = nodo;
				ultimo = nodo;
			}
		}

		public Nodo Inicio { get { return inicio; } }

		public bool EsVacio { get { return inicio == null; } }
	}
}
