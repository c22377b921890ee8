using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace Fenvavik.MediaManager.Protocol.Rpc
{
	/// <summary>
	/// A JsonOuputStream wrapping an existing Stream object.  The StreamImpl class
	/// is used widely to access stream objects by implementing efficient means of
	/// writing without relying on the Stream.Write method.
	/// </summary>
	[DebuggerDisplay(@"{writer.GetStringBuilder().ToString()}")]
	public class JsonStreamStream : JsonOutputStream
	{
		TextWriter       writer;
		char[]           format;
		
		/// <summary>
		/// Creates a new instance of a StreamStream.
		/// </summary>
		/// <param name="stream">Underlying stream object</param>
		/// <param name="encoding">Character encoding to use to write to the stream - <seealso cref="System.Text.Encoding"/></param>
		public JsonStreamStream(Stream stream, System.Text.Encoding encoding)
		{
			// StreamWriter buffers, so text reaches the stream only on Flush. An encoding with a
			// preamble, such as Encoding.UTF8, may write its byte order mark before the first
			// text.
			writer = new StreamWriter(stream, encoding);
		}

		/// <summary>
		/// Creates a new instance of a JsonStreamStream.
		/// </summary>
		/// <param name="writer">The text writer to write to.</param>
		public JsonStreamStream(TextWriter writer)
		{
			this.writer = writer;
		}

		/// <summary>
		/// Resizes the format buffer to a particular length, if necessary.
		/// </summary>
		/// <param name="length">The new desired length of the format buffer.</param>
		/// <returns>The format buffer</returns>
		char[] GetFormatBuffer(int length)
		{
			// The buffer is reused and only grows, with a floor of 32. Counts of 5 then 100
			// allocate 32 then 100 chars. It is instance state, so one instance must not be
			// written from two threads.
			if (format == null || format.Length < length) {
				format = new char[Math.Max(length, 32)];
			}
			return format;
		}

		#region JsonOutputStream Members

		/// <summary>
		/// Create an efficient means of writing a string of characters to 
		/// the encoded stream.
		/// </summary>
		/// <param name="text">The string of characters to write.</param>
		/// <returns>This</returns>
		public override JsonOutputStream Write(string text)
		{
			writer.Write(text);
			return this;
		}

		/// <summary>
		/// Create an efficient means of writing a single character to 
		/// the encoded stream.
		/// </summary>
		/// <param name="c">The single character to write.</param>
		/// <returns>This</returns>
		public override JsonOutputStream Write(char c)
		{
			writer.Write(c);
			return this;
		}

		/// <summary>
		/// Writes a single character several times to the encoded stream.
		/// </summary>
		/// <param name="c">The character to write.</param>
		/// <param name="count">The number of times to write the character.</param>
		/// <returns>This</returns>
		public override JsonOutputStream Write(char c, int count)
		{
			// A count of 0 writes nothing; a negative count makes the writer throw
			// ArgumentOutOfRangeException.
			char[] format = GetFormatBuffer(count);
			for (int i = 0; i < count; i++) {
				format[i] = c;
			}
			writer.Write(format, 0, count);
			return this;
		}

		/// <summary>
		/// Writes a 32-bit integer to the stream.
		/// </summary>
		/// <param name="i">The integer to write.</param>
		/// <returns>This</returns>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "i")]
		public override JsonOutputStream Write(int i)
		{
			// Digits come from TextWriter.Write(int), which formats with the writer's
			// FormatProvider.
			writer.Write(i);
			return this;
		}

		/// <summary>
		/// Writes a 64-bit integer to the stream.
		/// </summary>
		/// <param name="l">The integer to write.</param>
		/// <returns>This</returns>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "l")]
		public override JsonOutputStream Write(long l)
		{
			writer.Write(l);
			return this;
		}

		/// <summary>
		/// Flushes the stream, if possible.  Any exceptions thrown as a result of the underlying Stream 
		/// object are not caught.
		/// </summary>
		public override void Flush()
		{
			// Nothing here closes the writer. Callers that built it from a Stream must Flush
			// before reading or closing that stream.
			writer.Flush();
		}

		#endregion
	}
}
