/*
 * Checks that BankControl reads a dealer's bank row from a fresh database and returns null when
 * the dealer has none.
 */
using fenvavik.ODBDManager.Banks;
using fenvavik.OrderModel;
using fenvavik.utils.Database;
using Xunit;

namespace Fenvavik.Tests.Database
{
	public class BankControlTests
	{
		[Fact]
		public void FindsTheDealersBankAndNullForAnotherDealer()
		{
			AccessDatabase bd = TestDatabase.Create();
			// The password column is not given, so the read below shows how a missing value comes
			// back.
			bd.DoCommand("INSERT INTO ODDEALERBANKDATA (DealerID, BankDataFuc, BankDataTerminalCode, BankDataType) VALUES (?, ?, ?, ?)", 12, "999008881", "001", 2);
			BankControl control = new BankControl(bd);

			Bank bank = control.findBankByDealerInternalID(12);

			Assert.Equal(12UL, bank.DealerID);
			Assert.Equal("999008881", bank.BankDataFuc);
			Assert.Equal(2, bank.BankDataType);
			// An unset password is read as an empty string, not null.
			Assert.Equal("", bank.BankDataPassword);
			// Dealer 13 has no row, which gives null rather than an empty Bank.
			Assert.Null(control.findBankByDealerInternalID(13));
		}
	}
}
