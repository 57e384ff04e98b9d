namespace PocketWordBlock.Model
{
	/// <summary>
	/// The way a BoardLine runs: a row is Horizontal, a column Vertical.
	/// </summary>
	public enum Direction
	{
		Horizontal,
		Vertical
	}
}
