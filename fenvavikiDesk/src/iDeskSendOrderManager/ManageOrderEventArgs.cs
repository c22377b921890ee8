/*
 * Event data pairing an order with a flag saying whether to warn the user; both are set once in
 * the constructor and only readable afterward.
 */
using System;
using fenvavik.OrderModel;

namespace fenvavik.iDesk.iDeskSendOrderManager
{
    public class ManageOrderEventArgs : EventArgs
    {
        private bool warnuser;
        Order order;

        public ManageOrderEventArgs(Order order, bool warnuser)
        {
            this.order = order;
            this.warnuser = warnuser;
        }
        /// <summary>
        /// Delegates to the two-argument constructor with the warning flag set to false.
        /// </summary>
        public ManageOrderEventArgs(Order order):this(order, false)
        {
        }

        public Order Order
        {
            get { return order; }
        }

        public bool WarnUser
        {
            get { return warnuser; }
        }
    }
}
