using System;

namespace PhotoProducts.Albums
{
    /// <summary>
    /// Evento de cambio de estado para presentación de Gift
    /// </summary>
    public sealed class iDeskGiftStateEventArgs : EventArgs
    {
        /// <summary>
        /// Both fields are set only in the constructor, so the event data never changes after
        /// creation.
        /// </summary>
        private iDeskGiftState state;
        private iDeskGiftControler controller;

        /// <summary>
        /// Creador de estado
        /// </summary>
        /// <param name="controller">Controlador de Gift</param>
        /// <param name="state">Estado de Gift</param>
        public iDeskGiftStateEventArgs(iDeskGiftControler controller, iDeskGiftState state)
        {
            // A controller is required. The state is taken as given with no check.
            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }
            this.state = state;
            this.controller = controller;
        }

        /// <summary>
        /// Controlador de Gift
        /// </summary>
        public iDeskGiftControler Controller
        {
            get { return controller; }
        }

        /// <summary>
        /// Estado de Gift
        /// </summary>
        public iDeskGiftState State
        {
            get { return state; }
        }
    }
}
