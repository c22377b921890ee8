/*
 * Immutable record of one poll of a running procedure: where its values start, how many there are,
 * whether the procedure has finished, how many results are available in total, a velocity, and a
 * payload tagged by a type string. NextPosition and ValuePending are derived from these fields and
 * drive the polling loop.
 */
using System;


namespace Fenvavik.MediaManager.Protocol
{
    /// <summary>
    /// Represents a result retrieved from a running procedure.
    /// </summary>
    /// <threadsafety static="true" instance="false" />
    public sealed class ProcResult
    {
        private readonly int _position;
        private readonly bool _isComplete;
        private readonly double _velocity;
        private readonly int _totalAvailable;
        private readonly int _valueCount;
        private readonly string _valueType;
        private readonly object _value;

        /// <summary>
        /// No argument is checked, and the payload is kept as given.
        /// </summary>
        public ProcResult(int position, int count, bool isComplete, int totalAvailable,
            double velocity, string valueType, object value)
        {
            _position = position;
            _valueCount = count;
            _isComplete = isComplete;
            _totalAvailable = totalAvailable;
            _velocity = velocity;
            _valueType = valueType;
            _value = value;
        }

        public bool IsComplete
        {
            get
            {
                return _isComplete;
            }
        }

        public int TotalAvailable
        {
            get
            {
                return _totalAvailable;
            }
        }

        public double Velocity
        {
            get
            {
                return _velocity;
            }
        }

        public string ValueType
        {
            get
            {
                return _valueType;
            }
        }

        public int Position
        {
            get
            {
                return _position;
            }
        }

        /// <summary>
        /// Where the next request should start: position 10 with 8 values gives 18.
        /// </summary>
        public int NextPosition
        {
            get
            {
                return _position + _valueCount;
            }
        }

        public int ValueCount
        {
            get
            {
                return _valueCount;
            }
        }

        /// <summary>
        /// False only when the procedure is complete and this reply is empty. A complete reply that
        /// still carries 3 values counts as pending, so the poller asks once more and stops at the
        /// empty reply.
        /// </summary>
        public bool ValuePending
        {
            get
            {
                return !_isComplete || _valueCount > 0;
            }
        }

        public object Value
        {
            get
            {
                return _value;
            }
        }
    }
}
