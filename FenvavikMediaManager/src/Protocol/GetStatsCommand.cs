using System;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;

namespace Fenvavik.MediaManager.Protocol
{
	/// <summary>
	/// Command "get_stats".
	/// </summary>
	public sealed class GetStatsCommand : MediaManagerCommand
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GetStatsCommand"/>
		/// class using the specified session.
		/// </summary>
		/// <param name="session">A media manager session.</param>
		public GetStatsCommand(MediaManagerSession session)
			: base(session)
		{
		}

		/// <summary>
		/// Gets the name of the command to execute.
		/// </summary>
		public override string Name
		{
			get { return "get_stats"; }
		}
	
		/// <summary>
		/// Executes the command and retrieves the
		/// specified section of a results set.
		/// </summary>
		/// <param name="catid">The name of catalog.</param>
		/// <param name="first">The index of the first element in the result set.</param>
		/// <param name="count">The number of elements in the result set to get.</param>
		/// <param name="selResult">The selection result.</param>
		public void Execute(string catid, int first, int count, out SelResult selResult)
		{
			// The server takes the window as catalog id, zero-based start index and page size.
			IDictionary args = new ListDictionary();
			args.Add("catid", catid);
			args.Add("first", first);
			args.Add("count", count);

			IDictionary response = Execute(args) as IDictionary;
			if (response == null)
				throw new MediaManagerException("missing response");

			// Each of vtype, vcount and value is required; a missing one fails the whole call
			// rather than yielding a partial result.
			object vtype = response["vtype"];
			if (vtype == null)
				throw new MediaManagerException("missing value in response: vtype");
			string sVtype = vtype.ToString();

			object vcount = response["vcount"];
			if (vcount == null)
				throw new MediaManagerException("missing value in response: vcount");
			// Parsed with the invariant culture so the count does not depend on the client's
			// locale.
			int iVcount = Convert.ToInt32(vcount, CultureInfo.InvariantCulture);

			object value = response["value"];
			if (value == null)
				throw new MediaManagerException("missing value in response: value");

			// The result keeps the requested first index, not a server echo, so paging offsets
			// stay as the caller asked.
			selResult = new SelResult(first, iVcount, sVtype, value);
		}
	}
}
