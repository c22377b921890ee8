/*
 * Loads and saves one dealer and its delivery methods, payment methods, pick points and laboratory
 * in an Access database, using a control class per entity that shares the same db. loadDealer and
 * the three list savers treat the first row returned by findAllDealers as the dealer, so the
 * dealer row must be saved before those lists. Dealer, delivery methods, payment methods and
 * laboratory are replaced by deleting their rows and inserting new ones. Pick points are instead
 * merged by internal ID and modify date. Failures are rethrown as a general Exception with a
 * Spanish message and the original error as its inner exception.
 */
using System;
using System.Collections;
using fenvavik.utils.Database;
using fenvavik.ODBDManager.Exceptions;
using fenvavik.ODBDManager.Dealers;
using fenvavik.ODBDManager.Machines;
using fenvavik.ODBDManager.DeliveryMethods;
using fenvavik.ODBDManager.PaymentMethods;
using fenvavik.ODBDManager.PickPoints;
using fenvavik.ODBDManager.Laboratories;
using fenvavik.OrderModel;


namespace fenvavik.OrderManager
{
	public class DealerManager
	{
		public static Dealer loadDealer( ulong dealerId, AccessDatabase db)
		{
			try
			{
				Dealer dealer;
				DealerControl dealerCtrl = new DealerControl(db);
				DeliveryMethodControl deliCtrl = new DeliveryMethodControl(db);
				PaymentMethodControl payMetCtrl = new PaymentMethodControl(db);
				PickPointControl pickPCtrl = new PickPointControl(db);
				LaboratoryControl labCtrl = new LaboratoryControl(db);

				// The dealer is taken from index 0 of findAllDealers, and dealerId plays no part
				// in this. An empty result throws, and the outer catch wraps that error.
				dealer = dealerCtrl.findAllDealers()[0];

				dealer.Laboratory = labCtrl.findLaboratoryByDealerID(dealer.DealerInternalID);

				try
				{
					dealer.DeliveryMethodList = deliCtrl.findDeliveryMethodsByDealerID(dealer.DealerInternalID);
				}
				catch(BDException e)
				{
					// A DBNullValue BDException means the dealer has no delivery methods, so an
					// empty array is stored instead of failing. Any other BDException is rethrown
					// and then wrapped by the outer catch.
					if (e.ExceptionType == ExceptionTypes.DBNullValue)
						dealer.DeliveryMethodList = new DeliveryMethod[0];
					else
						throw e;
				}

				try
				{
					dealer.PickPointList = pickPCtrl.findPickPointsByDealerID(dealer.DealerInternalID);
				}
				catch( BDException e)
				{
					// Pick points get the same fallback, so a dealer without pick points still
					// loads with an empty array.
					if(e.ExceptionType == ExceptionTypes.DBNullValue)
						dealer.PickPointList = new PickPoint[0];
					else throw e;
				}

				// Payment methods have no DBNullValue fallback, so any error here fails the whole
				// load.
				dealer.PaymentMethodList = payMetCtrl.findPaymentMethodsByDealerID(dealer.DealerInternalID);

				return dealer;
			}
			catch (Exception e)
			{
				// Every failure, including the rethrown BDExceptions, is wrapped here with the
				// original kept as InnerException.
				throw new Exception(@"Problemas al cargar la base de datos del Dealer", e);
			}
		}

		public static void saveDealer( Dealer dealer, AccessDatabase db)
		{
			try
			{
				MachineControl machineCtrl = new MachineControl(db);
				DealerControl dealerCtrl = new DealerControl(db);
				// Existing dealer rows are deleted before the insert, so the table ends up holding
				// only the dealer passed in.
				dealerCtrl.delete();
				dealerCtrl.insertAccess(ref dealer);
			}
			catch (Exception e)
			{
				throw new Exception("Problemas al guardar en la base de datos el Dealer", e);
			}
		}

		/// <summary>
		/// Guarda la informacion referente a los metodos de envio en el archivo
		/// personalizable del sistema
		/// -----------------------------------------------------------------------------------------
		/// </summary>
		public static void saveDeliveryMethod( DeliveryMethod[] deliveryMethodList,AccessDatabase db)
		{
			try
			{
				DeliveryMethodControl deliveryMethodCtrl = new DeliveryMethodControl(db);
				DealerControl dealerCtrl = new DealerControl(db);
				Dealer dealer = dealerCtrl.findAllDealers()[0];

				// All delivery method rows are deleted before the loop. Because the loop condition
				// checks for null, a null list leaves the table empty.
				deliveryMethodCtrl.delete();
				for(int i = 0; deliveryMethodList != null && i < deliveryMethodList.Length; i++)
				{
					// Each item gets the stored dealer's internal ID before insert, overwriting
					// any DealerID it already carried.
					deliveryMethodList[i].DealerID = dealer.DealerInternalID;
					deliveryMethodCtrl.insert(ref deliveryMethodList[i]);
				}

			}
			catch (Exception e)
			{
				throw new Exception("Problemas al guardar en la base de datos los DeliveryMethod", e);
			}
		}

		/// <summary>
		/// Guarda la informacion referente a los metodos de pago en el archivo
		/// personalizable del sistema
		/// -----------------------------------------------------------------------------------------
		/// </summary>
		public static void savePaymentMethod( PaymentMethod[] paymentMethodList, AccessDatabase db)
		{
			try
			{
				PaymentMethodControl payMethodCtrl = new PaymentMethodControl(db);
				DealerControl dealerCtrl = new DealerControl(db);
				Dealer dealer = dealerCtrl.findAllDealers()[0];

				payMethodCtrl.delete();
				for( int i = 0; i < paymentMethodList.Length; i++)
				{
					// As with delivery methods, every payment method is linked to the first stored
					// dealer.
					paymentMethodList[i].DealerID = dealer.DealerInternalID;
					payMethodCtrl.insert(ref paymentMethodList[i]);
				}

			}
			catch (Exception e)
			{
				throw new Exception("Problemas al guardar en la base de datos los PaymentMethod",e);
			}
		}

		/// <summary>
		/// Guarda la informacion referente a los puntos de recogida en el archivo
		/// personalizable del sistema
		/// -----------------------------------------------------------------------------------------
		/// </summary>
		public static void savePickPoint( PickPoint[] pickPointList, AccessDatabase db)
		{
			try
			{
				PickPointControl pickPCtrl = new PickPointControl(db);
				// A null or empty list removes pick points through delete(true) without looking up
				// the dealer.
				if (pickPointList == null || pickPointList.Length <= 0)
				{
					pickPCtrl.delete(true);
				}
				else
				{
					DealerControl dealerCtrl = new DealerControl(db);
					Dealer dealer = dealerCtrl.findAllDealers()[0];

					// Maps internal ID to the stored copy for pick points present in both the list
					// and the database. The update branch below reads from this table.
					Hashtable pickPointHT = new Hashtable(); //Controla los PickPoints que estan actualizados
					PickPoint[] pickPointsInBD = pickPCtrl.findPickPointsByDealerID(dealer.DealerInternalID);

					if (pickPointsInBD != null && pickPointsInBD.Length > 0)
					{
						ArrayList delPickPoint = new ArrayList();
						for (int i = 0; i < pickPointsInBD.Length; i++)
						{
							bool flag = false;
							for (int j = 0; j < pickPointList.Length; j++)
							{
								// Example: stored IDs 1,2,3 and list IDs 2,3,4 put 2 and 3 in the
								// table and queue 1 for deletion. ID 4 falls to the insert branch.
								if (pickPointsInBD[i].PickPointInternalID == pickPointList[j].PickPointInternalID)
								{

									if (!pickPointHT.ContainsKey(pickPointList[j].PickPointInternalID))
										pickPointHT.Add(pickPointList[j].PickPointInternalID, pickPointsInBD[i]);

									flag = true;
									break;
								}
							}

							if (!flag)
							{
								//No se encontro en la lista de PickPoints mandada por tanto
								//hay que eliminarlo en la BD
								delPickPoint.Add(pickPointsInBD[i].PickPointInternalID);
							}
						}

						//Elimino los PickPoints necesarios
						if (delPickPoint.Count > 0)
						{
							// The ArrayList holds boxed ulong values, so ToArray(typeof(ulong))
							// produces the ulong[] that deletePickPoints takes.
							pickPCtrl.deletePickPoints((ulong[])delPickPoint.ToArray(typeof(ulong)), true);
						}
					}

					for (int i = 0; i < pickPointList.Length; i++)
					{
						if (pickPointHT.ContainsKey(pickPointList[i].PickPointInternalID))
						{
							//Miro si el del admin esta actualizado: se actualiza solo si es mas moderno
							PickPoint pickPInBd = (PickPoint)pickPointHT[pickPointList[i].PickPointInternalID];
							// The stored row is overwritten only when the incoming LastModifyDate
							// is equal or newer. An older incoming copy leaves the database as it
							// is.
							if (pickPointList[i].LastModifyDate >= pickPInBd.LastModifyDate)
							{
								pickPointList[i].DealerID = dealer.DealerInternalID;
								pickPCtrl.modifyAccess(ref pickPointList[i], true);
							}
						}
						else if (!pickPCtrl.isExistsPickPointID(pickPointList[i].PickPointID))//Miro si existe ya en la BD (importado de otro Epage el mismo PickPoint)
						{
							// An unmatched item is inserted only when isExistsPickPointID finds no
							// row with the same PickPointID, which is a different field from the
							// internal ID. Otherwise the item is skipped.
							pickPointList[i].DealerID = dealer.DealerInternalID;
							pickPCtrl.insertAccess(ref pickPointList[i], true);
						}
					}
				}
			}
			catch (Exception e)
			{
				throw new Exception("Problemas al guardar en la base de datos los PickPoints", e);
			}
		}

		/// <summary>
		/// Guarda la informacion referente al laboratorio en el archivo
		/// personalizable del sistema
		/// -----------------------------------------------------------------------------------------
		/// </summary>
		public static void saveLaboratory( Laboratory laboratory, AccessDatabase db)
		{
			try
			{
				LaboratoryControl labCtrl = new LaboratoryControl(db);
				// The laboratory is replaced the same way, by deleting existing rows before the
				// insert.
				labCtrl.delete();
				labCtrl.insertAccess(ref laboratory);

			}
			catch (Exception e)
			{
				throw new Exception("Problemas al guardar en la base de datos el Laboratory", e);
			}
		}
	}
}
