using System.Collections;
using System.Collections.Specialized;
using Fenvavik.MediaManager.Protocol;
using System;
using System.Globalization;

namespace Fenvavik.MediaManager.Protocol
{
	/// <summary>
	/// Result information and a portion of the results of an implement.  The result 
	/// value might contain a scalar value or list of scalars, depending on the implement.
	/// </summary>
	public sealed class GetResultCommand : MediaManagerCommand
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GetResultCommand"/> class.
		/// </summary>
		/// <param name="session">The media manager session.</param>
		public GetResultCommand(MediaManagerSession session) : base(session)
		{}

		/// <summary>
		/// Gets the command name - 'get_result'
		/// </summary>
		public override string Name
		{ 
			get { return "get_result"; }
		}

		/// <summary>
		/// Execute the 'get_result' command.  A results-count of 0 has different semantics
		/// than a non-zero value.  A count of zero client-codes explicitly requests information
		/// <em>about</em> the result rather then the value.  No value is sent in the response.
		/// </summary>
		/// <param name="catid">The catalog id.</param>
		/// <param name="procId">The procedure id.</param>
		/// <param name="first">The index of first element to 'get' in the list result.  Use 0 to
		/// request information about the result.</param>
		/// <param name="count">The number of element to 'get' in result.</param>
		/// <param name="procResult">The processing result.</param>
		/// <exception cref="MediaManagerException">On parse errors, hard error codes with no 
		/// codifications in the class Errors.</exception>
		/// <exception cref="MediaServerException">For recognizable server-generated errors,
		/// for example, status 400.</exception>
		public void Execute(string catid, string procId, int first, int count, out ProcResult procResult)
		{
			IDictionary args = new ListDictionary();
			args.Add("catid", catid);
			args.Add("procid", procId);
			// first is echoed into ProcResult as sent, not taken from the response.
			args.Add("first", first);
			args.Add("count", count);

			// Invariant culture makes string numbers like "0.5" parse the same on every machine.
			CultureInfo culture = CultureInfo.InvariantCulture;
			IDictionary results = this.Execute(args) as IDictionary;
			// A non-dictionary result, including null, is reported as a missing response.
			if (results == null) {
				throw new MediaManagerException("missing response");
			}
			// A JSON null and a missing key both read as null, so both throw. Failed conversions
			// throw FormatException or OverflowException, not MediaManagerException.
			object complete = results["complete"];
			if (complete == null) {
				throw new MediaManagerException("missing value in response: complete");
			}
			bool isComplete = Convert.ToBoolean(complete, culture);

			object valueType = results["vtype"];
			if (valueType == null) {
				throw new MediaManagerException("missing value in response: vtype");
			}
			string vtype = valueType.ToString();

			object valueCount = results["vcount"];
			if (valueCount == null) {
				throw new MediaManagerException("missing value in response: vcount");
			}
			// Convert.ToInt32 rounds a fraction to even, so 2.5 gives 2.
			int vcount = Convert.ToInt32(valueCount, culture);

			object value = results["value"];
			if (value == null) {
				throw new MediaManagerException("missing value in response: value");
			}

			// vel and tot are optional and default to 0.
			object velObj = results["vel"];
			double velocity = velObj == null ? 0 : Convert.ToDouble(velObj, culture);

			object totObj = results["tot"];
			int total = totObj == null ? 0 : Convert.ToInt32(totObj, culture);

			procResult = new ProcResult(first, vcount, isComplete, total, velocity, vtype, value);
		}
	}
}
