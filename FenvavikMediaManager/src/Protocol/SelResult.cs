namespace Fenvavik.MediaManager.Protocol
{
    /// <summary>Encapsulates a selection result sent by the server in the form of JSON data.
    /// Thus the value is decoded into adequate .NET object types (following the JSON to .NET
    /// mapping). This object is created for internal use of the client code.</summary>
    public sealed class SelResult
    {
        private readonly int _position;
        private readonly int _valueCount;
        private readonly object _value;
        private readonly string _valueType;


        /// <summary>Creates a new instance of SelResult.</summary>
        /// <param name="position">The position where the value is located.</param>
        /// <param name="count">The number of items in the value instance (at least 1).</param>
        /// <param name="valueType">The value type; it may be 'Array', 'Dictionary', 'String'
        /// or 'Number'.</param>
        /// <param name="value">The parsed value object.</param>
        public SelResult(int position, int count, string valueType, object value) {
            // No validation; count is trusted to be at least 1, as documented.
            _position = position;
            _valueCount = count;
            _valueType = valueType;
            _value = value;
        }


        /// <summary>Gets the type of the value contained in this instance. The resulting
        /// string may be any one out of 'Array', 'Dictionary', 'String', or 'Number'.
        /// </summary>
        public string ValueType {
            get { return _valueType; }
        }

        /// <summary>Zero based index where the first value was found in the results
        /// collection.</summary>
        public int Position {
            get { return _position; }
        }

        /// <summary>The position where the next block of values is expected.</summary>
        public int NextPosition {
            // A value at position 2 with count 3 makes the next block start at 5.
            get { return _position + _valueCount; }
        }

        /// <summary>The number of contiguous values.</summary>
        public int ValueCount {
            get { return _valueCount; }
        }

        /// <summary>The first parsed, equal valued, value from the blocks that started at
        /// this top <see cref="Position"/>.</summary>
        public object Value {
            get { return _value; }
        }
    }
}
