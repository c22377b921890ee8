using System;
using System.Text;

namespace Fenvavik.MediaManager.Protocol.Rpc
{
    /// <summary>Provides a writable stream backed up by a StringBuilder.</summary>
    public class JsonStringStream : JsonOutputStream
    {
        /// <summary>
        /// This initialiser is replaced by both constructors, so its 256-character builder is never
        /// used.
        /// </summary>
        private readonly StringBuilder buffer = new StringBuilder(256);


        /// <summary>Creates a new instance of JsonStringStream
        /// with the specified initial capacity in characters. It will create a new
        /// internal StringBuilder instance.</summary>
        /// <param name="capacity">The initial capacity.</param>
        public JsonStringStream(int capacity) {
            // A negative capacity throws ArgumentOutOfRangeException from StringBuilder.
            buffer = new System.Text.StringBuilder(capacity);
        }

        /// <summary>Creates a new instance of JsonStringStream using the specified
        /// buffer instance as working buffer.</summary>
        /// <param name="buffer">The buffer to use as intermediate backup.</param>
        public JsonStringStream(StringBuilder buffer) {
            // The caller's builder is shared: writes appear in it, and a null builder fails on the
            // first Write.
            this.buffer = buffer;
        }


        /// <summary>Gets the internal buffer, with its usual caveats.</summary>
        public StringBuilder GetBuffer() {
            // The live builder is returned, so changes made through it affect this stream.
            return buffer;
        }


        /// <summary>Writes the specified string in the internal String
        /// buffer.</summary>
        /// <param name="text">The text to write.</param>
        /// <returns>This instance so that new requests can be chained.</returns>
        public override JsonOutputStream Write(string text) {
            this.buffer.Append(text);
            return this;
        }
        /// <summary>Writes the specified Char in the internal String
        /// buffer.</summary>
        /// <param name="c">The character to write.</param>
        /// <returns>This instance so that new requests can be chained.</returns>
        public override JsonOutputStream Write(char c) {
            this.buffer.Append(c);
            return this;
        }
        /// <summary>Writes the specified Char, a specified number of times, in the
        /// internal String buffer.</summary>
        /// <param name="c">The character to write.</param>
        /// <param name="count">The number of times the character is to be polluted
        /// the buffer with.</param>
        /// <returns>This instance so that new requests can be chained.</returns>
        public override JsonOutputStream Write(char c, int count) {
            // A negative count throws ArgumentOutOfRangeException.
            this.buffer.Append(c, count);
            return this;
        }
        /// <summary>Writes a string representation of the specified value in the
        /// internal String
        /// buffer.</summary>
        /// <param name="i">The integer value to write.</param>
        /// <returns>This instance so that new requests can be chained.</returns>
        public override JsonOutputStream Write(int i) {
            // Append(int) formats with the current culture.
            this.buffer.Append(i);
            return this;
        }
        /// <summary>Writes a string representation of the specified value in the
        /// internal String
        /// buffer.</summary>
        /// <param name="l">The long value to write.</param>
        /// <returns>This instance so that new requests can be chained.</returns>
        public override JsonOutputStream Write(long l) {
            this.buffer.Append(l);
            return this;
        }


        /// <summary>Not applicable in this class.</summary>
        public override void Flush() {
            /*nop*/
        }
    }
}
