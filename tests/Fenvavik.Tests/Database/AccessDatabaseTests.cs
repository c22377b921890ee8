/*
 * Runs the AccessDatabase wrapper against a fresh copy of the shipped schema. The tests check
 * positional "?" parameters and a transaction that is never committed.
 */
using System.Data;
using fenvavik.utils.Database;
using Xunit;

namespace Fenvavik.Tests.Database
{
	public class AccessDatabaseTests
	{
		[Fact]
		public void QueryWithParameterReadsOnlyTheMatchingRows()
		{
			AccessDatabase bd = TestDatabase.Create();
			bd.DoCommand("INSERT INTO ODPICKPOINTDATA (DealerID, PickPointID, PickPointName) VALUES (?, ?, ?)", 7, "P1", "Centro");
			// The apostrophe goes in as a parameter value, so the SQL needs no quoting for it.
			bd.DoCommand("INSERT INTO ODPICKPOINTDATA (DealerID, PickPointID, PickPointName) VALUES (?, ?, ?)", 8, "P2", "O'Brien");

			DataSet ds = new DataSet();
			// Only the row whose name matches the parameter comes back, out of the two inserted.
			bd.DoQuery("SELECT * FROM ODPICKPOINTDATA WHERE PickPointName = ?", ds, "O'Brien");

			Assert.Equal(1, ds.Tables[0].Rows.Count);
			Assert.Equal("P2", ds.Tables[0].Rows[0]["PickPointID"]);
		}

		[Fact]
		public void TransactionNotCommittedIsRolledBackOnDisconnect()
		{
			AccessDatabase bd = TestDatabase.Create();
			bd.BeginTransaction();
			bd.DoCommand("INSERT INTO ODDEALERBANKDATA (DealerID) VALUES (?)", 1);
			// Disconnecting with the transaction still open and then reconnecting must leave the
			// table empty.
			bd.Disconnect();
			bd.Reconnect();

			DataSet ds = new DataSet();
			bd.DoQuery("SELECT * FROM ODDEALERBANKDATA", ds);
			Assert.Equal(0, ds.Tables[0].Rows.Count);
		}
	}
}
