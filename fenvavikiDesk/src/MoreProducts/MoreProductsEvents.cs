using System;

namespace fenvavik.iDesk.Works_Views.Utils
{
	/// <summary>
	/// A job of the order is to be edited again.
	/// </summary>
	public delegate void EditJobEventHandler(object sender, UInt64 jobID);
}

namespace fenvavik.iDesk.UpSellingAlbumCover
{
	/// <summary>
	/// The album is offered for a job of the order.
	/// </summary>
	public delegate void UpsellingJobEventHandler(object sender, UInt64 jobID, fenvavik.ProductModel.Products.Album album);
}
