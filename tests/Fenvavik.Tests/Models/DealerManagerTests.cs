/*
 * Tests CustomerManager and DealerManager against a database made by TestDatabase.Create.
 * Customers are saved and read back, a dealer's pick points are merged over two saves, and a
 * laboratory is replaced. The pick point and laboratory tests first save a dealer and read it
 * back, because the rows they store refer to that dealer's DealerInternalID.
 */
using System;
using fenvavik.ODBDManager.Laboratories;
using fenvavik.ODBDManager.PickPoints;
using fenvavik.OrderManager;
using fenvavik.OrderModel;
using fenvavik.utils.Database;
using Fenvavik.Tests.Database;
using Xunit;

namespace Fenvavik.Tests.Models
{
	public class DealerManagerTests
	{
		/// <summary>
		/// Only the login and first name are set, and the login is what tells the two saved
		/// customers apart.
		/// </summary>
		static Customer NewCustomer(string login)
		{
			Customer c = new Customer();
			c.CustomerLogin = login;
			c.CustomerFirstName = "Ana";
			return c;
		}

		static PickPoint NewPickPoint(ulong internalID, string id, DateTime modified)
		{
			PickPoint p = new PickPoint();
			p.PickPointInternalID = internalID;
			p.PickPointID = id;
			p.PickPointName = "Tienda " + id;
			p.LastModifyDate = modified;
			return p;
		}

		/// <summary>
		/// The dealer is saved with only its DealerID, then read back through DealerControl to get
		/// the DealerInternalID the database gave it. The first dealer found is taken as the one
		/// just saved.
		/// </summary>
		static AccessDatabase DatabaseWithDealer(out Dealer dealer)
		{
			AccessDatabase db = TestDatabase.Create();
			dealer = new Dealer();
			dealer.DealerID = "DL1";
			DealerManager.saveDealer(dealer, db);
			dealer = new fenvavik.ODBDManager.Dealers.DealerControl(db).findAllDealers()[0];
			return db;
		}

		[Fact]
		public void LoadCustomerGivesTheLastSavedCustomerOrNull()
		{
			AccessDatabase db = TestDatabase.Create();
			// A database with no customer gives null, not an empty customer.
			Assert.Null(CustomerManager.loadCustomer(db));

			CustomerManager.saveCustomer(NewCustomer("ana"), db);
			CustomerManager.saveCustomer(NewCustomer("eva"), db);

			// After two saves the later one ("eva") comes back, so loadCustomer gives the last
			// saved customer.
			Customer loaded = CustomerManager.loadCustomer(db);
			Assert.Equal("eva", loaded.CustomerLogin);
			Assert.Equal("Ana", loaded.CustomerFirstName);
		}

		[Fact]
		public void SavePickPointDeletesMissingUpdatesNewerAndInsertsUnknown()
		{
			Dealer dealer;
			AccessDatabase db = DatabaseWithDealer(out dealer);
			DateTime day = new DateTime(2020, 5, 1);
			// The first save stores internal IDs 11, 12 and 13, all stamped with the same modify
			// date.
			DealerManager.savePickPoint(new PickPoint[] { NewPickPoint(11, "P1", day), NewPickPoint(12, "P2", day), NewPickPoint(13, "P3", day) }, db);

			PickPoint newer = NewPickPoint(11, "P1", day.AddDays(1));
			newer.PickPointName = "Renamed";
			PickPoint older = NewPickPoint(12, "P2", day.AddDays(-1));
			older.PickPointName = "Stale";
			// In the merge, 11 has a later date, so its new name replaces the stored one. 12 has
			// an earlier date, so its stale name is dropped. 13 is left out and gets deleted, and
			// 14 is new and gets inserted. 15 reuses the PickPointID "P1" of 11 and is not stored,
			// as the expected list shows.
			DealerManager.savePickPoint(new PickPoint[] { newer, older, NewPickPoint(14, "P4", day), NewPickPoint(15, "P1", day) }, db);

			PickPoint[] stored = new PickPointControl(db).findPickPointsByDealerID(dealer.DealerInternalID);
			// The expected array also fixes the order in which findPickPointsByDealerID returns
			// the rows.
			Assert.Equal(new ulong[] { 11, 12, 14 }, Array.ConvertAll(stored, p => p.PickPointInternalID));
			Assert.Equal("Renamed", stored[0].PickPointName);
			Assert.Equal("Tienda P2", stored[1].PickPointName);

			// A null list acts as an empty one: every stored pick point of the dealer is deleted.
			DealerManager.savePickPoint(null, db);
			Assert.Empty(new PickPointControl(db).findPickPointsByDealerID(dealer.DealerInternalID));
		}

		[Fact]
		public void SaveLaboratoryReplacesTheStoredLaboratory()
		{
			Dealer dealer;
			AccessDatabase db = DatabaseWithDealer(out dealer);
			Laboratory first = new Laboratory();
			first.DealerID = dealer.DealerInternalID;
			first.LaboratoryName = "Lab A";
			DealerManager.saveLaboratory(first, db);
			Laboratory second = new Laboratory();
			second.DealerID = dealer.DealerInternalID;
			second.LaboratoryName = "Lab B";
			second.LaboratoryFtpAddress = "127.0.0.1";
			// The second save replaces the first laboratory's name and FTP address rather than
			// adding a second laboratory for the dealer.
			DealerManager.saveLaboratory(second, db);

			Laboratory stored = new LaboratoryControl(db).findLaboratoryByDealerID(dealer.DealerInternalID);
			Assert.Equal("Lab B", stored.LaboratoryName);
			Assert.Equal("127.0.0.1", stored.LaboratoryFtpAddress);
			// The stored row carries the same internal ID as the object last passed to
			// saveLaboratory.
			Assert.Equal(second.LaboratoryInternalID, stored.LaboratoryInternalID);
		}
	}
}
