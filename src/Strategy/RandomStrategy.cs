/*
 * Makes a move on a uniformly random vacant cell. ChooseLetter also draws a random letter,
 * UseLetter places the given one, and neither method writes to the board.
 */
using System;
using PocketWordBlock.Model;

namespace PocketWordBlock.Strategy
{
	/// <summary>
	/// Summary description for RandomStrategy.
	/// </summary>
	public class RandomStrategy : IStrategy
	{
		private Random rnd=new Random(DateTime.Now.Millisecond);

		public RandomStrategy()
		{}

		public bool IsUserInput
		{
			get{return false;}
		}

		public LetterPosition ChooseLetter(BoardState state)
		{
			LetterPosition[] positions=FindAvailablePostions(state);
			LetterPosition pos=positions[rnd.Next(positions.Length)];
			// rnd.Next(26) yields 0 to 25, and adding 97 maps that to ASCII 'a' to 'z'; for
			// example 0 gives 'a' and 25 gives 'z'.
			pos.Letter=Convert.ToChar(rnd.Next(26)+97);
			return pos;
		}

		public LetterPosition UseLetter(char letter, BoardState state)
		{
			LetterPosition[] positions=FindAvailablePostions(state);
			LetterPosition pos=positions[rnd.Next(positions.Length)];
			pos.Letter=letter;
			return pos;
		}

		private LetterPosition[] FindAvailablePostions(BoardState board)
		{
            System.Collections.ArrayList positions=new System.Collections.ArrayList();
            for (int x=0;x<board.Size;x++)
                for (int y=0;y<board.Size;y++)
                    if (board[x,y]==' ')
                        positions.Add(new LetterPosition(x,y,' '));

            return (LetterPosition[])positions.ToArray(typeof(LetterPosition));
        }
    }
}
