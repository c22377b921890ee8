using System;


namespace PhotoProducts.Albums
{
    /// <summary>
    /// Evento de cambio de estado
    /// </summary>
    public sealed class iDeskComposerStateEventArgs : EventArgs
    {
        /// <summary>
        /// The fields are assigned only once, in the constructor, so listeners all see the same
        /// controller and state.
        /// </summary>
        private iDeskComposerState state;
        private iDeskComposerControler controller;

        /// <summary>
        /// Creador de estado
        /// </summary>
        /// <param name="controller">Controlador de composición</param>
        /// <param name="state">Estado de composición</param>
        public iDeskComposerStateEventArgs(iDeskComposerControler controller, iDeskComposerState state)
        {
            // The controller must not be null. The state is stored without validation.
            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }
            this.state = state;
            this.controller = controller;
        }

        /// <summary>
        /// Controlador de composición
        /// </summary>
        public iDeskComposerControler Controller
        {
            get { return controller; }
        }

        /// <summary>
        /// Estado de composición
        /// </summary>
        public iDeskComposerState State
        {
            get { return state; }
        }
    }
}
