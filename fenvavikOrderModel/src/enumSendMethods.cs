namespace fenvavik.OrderModel
{
	/// <summary>
	/// Forma de enviar el pedido al laboratorio.
	/// </summary>
	public enum enumSendMethods
	{
		// FOLDER (an order exported again from the orders window) goes out as BurnCD does: burnt on
		// a CD or written to the folder chosen
		Standard = 0, SendToFolder = 2, BurnCD, FOLDER = BurnCD, SEND_LATER, HTTP, Station, EasyId, EasyId2,
		DIRECTFTP, FTPZIP, ARTWORK_ON_FTP, EXTERNAL_TOOL, FENVAVIK_ONLY, BY_PROMOTION_CODE,
		BY_PROMOTION_CODE_GROUPED, BY_SHIPPING_STATION
	}

	/// <summary>
	/// Estado de un pedido en el historial de envios.
	/// </summary>
	public enum enumOrderStatus
	{
		Pending = 0, Sent, Cancelled, CDBurn
	}

	/// <summary>
	/// Estado del trabajo de render de un pedido.
	/// </summary>
	public enum enumJobStatus
	{
		Pending = 0, Running, Done, Aborted
	}

	/// <summary>
	/// Estado de un envio en curso.
	/// </summary>
	public enum JobStatus
	{
		PENDING = 0, SENDING, SENT, CANCELLED = 5, ERROR
	}
}
