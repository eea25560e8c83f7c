namespace s11Editor.FaceEditor
{
	/// <summary>
	/// The kind of a face. The face file stores it as one byte; the order is that of the
	/// items of the list tab's Type column.
	/// </summary>
	public enum FaceType
	{
		NONE = 0,
		RESERVED0,
		FACE,
		RESERVED1
	}
}
