/*
 * Carries the cell coordinates and the new letter for BoardState's LetterChanged event, which
 * fires only when a cell's letter changes.
 */
using System;

namespace PocketWordBlock.Model
{
	public delegate void LetterChangedEventHandler(object sender, LetterChangedEventArgs e);

	/// <summary>
	/// Summary description for LetterChangedEventHandler.
	/// </summary>
	public class LetterChangedEventArgs : EventArgs
	{
		public int X;
		public int Y;
		public char NewLetter;

		public LetterChangedEventArgs(int x, int y, char newLetter)
		{
			X=x;
			Y=y;
			NewLetter=newLetter;
		}
	}
}
