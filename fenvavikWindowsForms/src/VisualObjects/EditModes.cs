namespace fenvavik.Windows.Forms.VisualObjects {

	/// <summary>
	/// What a drag on a visual object does: move it, or pull one of its sides or corners.
	/// </summary>
	public enum EditModes {
		None,
		Move,
		ResizeLeft,
		ResizeRight,
		ResizeTop,
		ResizeBottom,
		ResizeLeftTop,
		ResizeRightTop,
		ResizeLeftBottom,
		ResizeRightBottom
	}
}
