namespace PocketWordBlock.Model
{
	/// <summary>
	/// Summary description for LetterPosition.
	/// </summary>
	public class LetterPosition
	{
		public int X;
		public int Y;
	    public char Letter;

		public LetterPosition(int x, int y, char letter)
		{
			X=x;
			Y=y;
			Letter=letter;
		}
	}
}
