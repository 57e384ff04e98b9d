/*
 * Checks each computer strategy on boards built by Board, where "cater" is the only five-letter
 * word.
 */
using PocketWordBlock.Model;
using PocketWordBlock.Strategy;
using Xunit;

namespace PocketWordBlock.Tests
{
	// words5.txt beside the tests holds the one five-letter word "cater".
	public class StrategyTests
	{
		/// <summary>
		/// Row 0 comes from firstRow and rows 1 to 4 are filled with rest. With a rest of 'x', only
		/// the blanks in row 0 stay vacant.
		/// </summary>
		private static BoardState Board(string firstRow, char rest)
		{
			BoardState board=new BoardState(5);
			for (int x=0;x<5;x++)
			{
				board[x,0]=firstRow[x];
				for (int y=1;y<5;y++)
					board[x,y]=rest;
			}
			return board;
		}

		private static void AssertPosition(int x, int y, char letter, LetterPosition lp)
		{
			Assert.Equal(x,lp.X);
			Assert.Equal(y,lp.Y);
			Assert.Equal(letter,lp.Letter);
		}

		[Fact]
		public void QuickWinsTakesTheSquareThatCompletesAWord()
		{
			// The one blank at (4,0) completes "cater" with 'r'.
			AssertPosition(4,0,'r',new QuickWinsStrategy().UseLetter('r',Board("cate ",' ')));
		}

		[Fact]
		public void OptimizingWorksTheLineWithFewestBlanks()
		{
			// Row 0 has one blank, fewer than any other line, and "cater" needs 'r' there.
			AssertPosition(4,0,'r',new OptimizingLongWordStrategy().ChooseLetter(Board("cate ",' ')));
		}

		[Fact]
		public void SimpleLongWordsPutsLettersWhereAMatchingWordHasThem()
		{
			BoardState board=Board("ca e ",'x');
			// In "ca e ", the t of "cater" belongs at x=2.
			AssertPosition(2,0,'t',new SimpleLongWordsStrategy().UseLetter('t',board));
			LetterPosition chosen=new SimpleLongWordsStrategy().ChooseLetter(board);
			Assert.Equal(0,chosen.Y);
			// The chosen square is a blank of row 0, at x=2 or x=4, holding the letter "cater" has
			// there.
			Assert.Equal("cater"[chosen.X],chosen.Letter);
			Assert.Equal(' ',board[chosen.X,0]);
		}

		[Fact]
		public void RandomFillsAVacantSquare()
		{
			BoardState board=Board("xxx x",'x');
			LetterPosition chosen=new RandomStrategy().ChooseLetter(board);
			// (3,0) is the only vacant square on this board.
			Assert.Equal(3,chosen.X);
			Assert.InRange(chosen.Letter,'a','z');
			AssertPosition(3,0,'k',new RandomStrategy().UseLetter('k',board));
		}
	}
}
