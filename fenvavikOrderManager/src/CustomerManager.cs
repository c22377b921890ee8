/*
 * Reads and writes a Customer through CustomerControl. Loading looks up the ID that giveLastID
 * returns and yields null on any failure. Saving calls delete(false) before insert and wraps any
 * error in a new Exception.
 */
using System;

using fenvavik.ODBDManager.Customers;
using fenvavik.OrderModel;

using fenvavik.utils.Database;

namespace fenvavik.OrderManager
{
	public class CustomerManager {
		public static Customer loadCustomer(AccessDatabase db) {
			CustomerControl c = new CustomerControl(db);
			try {
				return c.findCustomerByID(c.giveLastID());
			}
			catch {
				return null;
			}
		}

		public static void saveCustomer(Customer customer, AccessDatabase db) {
			try {
				CustomerControl c = new CustomerControl(db);
				c.delete(false);
				c.insert(ref customer, false);
			}
			catch(Exception e) {
				throw new Exception("Problemes al guardar a la base de dades el Customer",e);
			}
		}
    }
}
