using System;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;

namespace Fenvavik.MediaManager.Protocol
{
	/// <summary>
	/// Command "get_selection".
	/// </summary>
	public sealed class GetSelectionCommand : MediaManagerCommand
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GetSelectionCommand"/>
		/// class using the specified session.
		/// </summary>
		/// <param name="session">A media manager session.</param>
		public GetSelectionCommand(MediaManagerSession session)
			: base(session)
		{
		}

		/// <summary>
		/// Gets the name of the command to execute.
		/// </summary>
		public override string Name
		{
			get { return "get_selection"; }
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
			// Same argument layout and response checks as get_stats; only the command name
			// differs.
			IDictionary args = new ListDictionary();
			args.Add("catid", catid);
			args.Add("first", first);
			args.Add("count", count);

			IDictionary response = Execute(args) as IDictionary;
			if (response == null)
				throw new MediaManagerException("missing response");

			object vtype = response["vtype"];
			if (vtype == null)
				throw new MediaManagerException("missing value in response: vtype");
			string sVtype = vtype.ToString();

			object vcount = response["vcount"];
			if (vcount == null)
				throw new MediaManagerException("missing value in response: vcount");
			// vcount may arrive as a number or a string; the invariant culture keeps parsing
			// locale-independent.
			int iVcount = Convert.ToInt32(vcount, CultureInfo.InvariantCulture);

			object value = response["value"];
			if (value == null)
				throw new MediaManagerException("missing value in response: value");

			// The requested first index is carried into the result so the caller can place this
			// page in the full set.
			selResult = new SelResult(first, iVcount, sVtype, value);
		}
	}
}
