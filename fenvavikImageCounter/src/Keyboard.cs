/*
 * Holds one public array of Lang values, which the constructor leaves null.
 */
using System.Runtime.Serialization.Formatters.Soap;

namespace fenvavik.ImageCounter
{
	public class Keyboard
	{
		public Lang[] KeyboardBehaviour = null;

        public Keyboard()
            : base()
        {
        }
    }
}
