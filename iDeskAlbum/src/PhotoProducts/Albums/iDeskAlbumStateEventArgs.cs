namespace PhotoProducts.Albums
{
	/// <summary>
	/// Argumentos del evento que se genera cuando se cambia el estado de un imaxelalbum
	/// </summary>
	public sealed class iDeskAlbumStateEventArgs:System.EventArgs
	{
		#region Miembros

		private iDeskAlbumState state;
		private iDeskAlbumControler controller;
		#endregion
		#region	Interfaz

		public iDeskAlbumStateEventArgs(iDeskAlbumControler controller,iDeskAlbumState state)
		{
			// Only the controller is required here; the state is stored as given.
			if (controller==null)
			{
				throw new System.ArgumentNullException("controller");
			}

			this.state=state;
			this.controller=controller;
		}
		public iDeskAlbumControler Controller{get{return controller;}}
		public iDeskAlbumState State{get{return state;}}
		#endregion

	}
}
