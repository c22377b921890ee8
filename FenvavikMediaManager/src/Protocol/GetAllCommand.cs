using System;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;

namespace Fenvavik.MediaManager.Protocol
{
	/// <summary>
	/// Command "get_all".
	/// </summary>
	public sealed class GetAllCommand : MediaManagerCommand
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GetAllCommand"/>
		/// class using the specified session.
		/// </summary>
		/// <param name="session">A media manager session.</param>
		public GetAllCommand(MediaManagerSession session)
			: base(session)
		{
		}

		/// <summary>
		/// Gets the name of the command to execute.
		/// </summary>
		public override string Name
		{
			get { return "get_all"; }
		}
	
		/// <summary>
		/// Executes the command and retrieves the
		/// specified section of a results set.
		/// </summary>
		/// <param name="catid">The name of catalog.</param>
		/// <param name="first">The first result in the result set.</param>
		/// <param name="count">The number of results in the result set to get.</param>
		/// <param name="selResult">The selection result.</param>
		public void Execute(string catid, int first, int count, out SelResult selResult)
		{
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
			int iVcount = Convert.ToInt32(vcount, CultureInfo.InvariantCulture);

			object value = response["value"];
			if (value == null)
				throw new MediaManagerException("missing value in response: value");

			selResult = new SelResult(first, iVcount, sVtype, value);
		}
	}
}
