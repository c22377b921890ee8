/*
 * Event arguments carrying the SendOrderData of the order that a sender's status, progress, cancel
 * and image events concern.
 */
using System;
using fenvavik.OrderModel;

namespace fenvavik.iDesk.iDeskSendOrderManager
{
	public class SendOrderEventArgs : EventArgs
	{
		private SendOrderData orderdata;

        public SendOrderEventArgs(SendOrderData orderdata)
		{
            this.orderdata = orderdata;
		}

        public SendOrderData OrderData
		{
			get { return orderdata; }
		}
	}
}
