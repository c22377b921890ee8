/*
 * Declares three parallel lifecycle state enums, each paired with an event handler delegate that
 * receives a sender and a matching event-args object. All three enums list the same eleven states
 * in the same order, so a given state has the same integer in each, from Initializing as 0 to
 * Disposed as 10. Casting through int therefore maps one enum to another by position.
 */
#region Using

using Fenvavik.Aplicacion;
using iDeskAlbum.Operacion;
using iDeskAlbum.Presentacion.Formularios;
using Fenvavik.ImageAlbum;
using Fenvavik.Util;
using System.Windows.Forms;
#endregion

namespace PhotoProducts.Albums
{
	///////////////////////////////////////////////////////////////////////////////
	// Estado de iDeskAlbum
	///////////////////////////////////////////////////////////////////////////////
	public enum iDeskAlbumState
	{
		Initializing,
		Loading,
		Composing,
		Editing,
		Rendering,
		Saved,
		Finished,
		Cancelled,
		/// <summary>
		/// Error is 8 here, the slot IdEstadoOperacion gives to ErrorRenderizado.
		/// </summary>
		Error,
		Aborted,
		Disposed
	}
	///////////////////////////////////////////////////////////////////////////////
	// Delegado de eventos de estado de iDeskAlbum
	///////////////////////////////////////////////////////////////////////////////
	public delegate void iDeskAlbumStateEventHandler(object sender, iDeskAlbumStateEventArgs e);
	///////////////////////////////////////////////////////////////////////////////
	// Estado de iDeskProductNavigator
	///////////////////////////////////////////////////////////////////////////////
	public enum iDeskComposerState
	{
		Initializing,
		Loading,
		Composing,
		Editing,
		Rendering,
		Saved,
		Finished,
		Cancelled,
		Error,
		Aborted,
		Disposed
	}
	///////////////////////////////////////////////////////////////////////////////
	// Delegado de eventos de estado de iDeskProductNavigator
	///////////////////////////////////////////////////////////////////////////////
	public delegate void iDeskComposerStateEventHandler(object sender, iDeskComposerStateEventArgs e);

	/// Estado de iDeskGift 
	public enum iDeskGiftState
	{
		Initializing,
		Loading,
		Composing,
		Editing,
		Rendering,
		Saved,
		Finished,
		Cancelled,
		Error,
		Aborted,
		/// <summary>
		/// The trailing comma is allowed and adds no member.
		/// </summary>
		Disposed,
	}

	/// Delegados 
	public delegate void iDeskGiftStateEventHandler(object sender, iDeskGiftStateEventArgs e);
}
