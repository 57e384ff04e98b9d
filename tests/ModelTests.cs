/*
 * Checks line and board scoring, letter events, fullness, line reading and cloning against the
 * small word lists named below.
 */
using PocketWordBlock.Model;
using Xunit;

namespace PocketWordBlock.Tests
{
	// Word lists beside the tests: words1 "a", words2 "at", words3 "cat" and "dog hound", words4 "tree", words5 "cater".
	public class ModelTests
	{
		private static int Score(string content)
		{
			return BoardEvaluator.Instance.ScoreForLine(new BoardLine(content,0,Direction.Horizontal));
		}

		[Fact]
		public void LineScoreCountsWholeLineDoubleEveryOccurrenceAndNoSingleLetter()
		{
			// The whole line "cater" counts double (2*5), plus "cat" for 3 and "at" for 2, both
			// found inside it.
			Assert.Equal(2*5+3+2,Score("cater"));
			// "at" is counted twice, once at the start and once inside "cat", and the whole line
			// is not a listed word.
			Assert.Equal(3+2+2,Score("atcat"));
			// Single letters score nothing, even though "a" is listed.
			Assert.Equal(0,Score("a a a"));
			Assert.Equal(0,Score("     "));
		}

		[Fact]
		public void SecondFieldIsReportedInPlaceOfTheLetters()
		{
			string[] found;
			// The "dog hound" entry scores the length of "dog", 3, but reports "hound" as the
			// found word.
			Assert.Equal(3,BoardEvaluator.Instance.ScoreForLine(new BoardLine("dog  ",0,Direction.Vertical),out found));
			Assert.Equal(new string[]{"hound"},found);
		}

		[Fact]
		public void BoardScoreAddsRowsAndColumnsAndReplacesTheOldScore()
		{
			BoardState board=new BoardState(5);
			for (int i=0;i<5;i++)
			{
				board[i,0]="cater"[i];
				board[0,i]="cater"[i];
			}
			board.Score=99;
			BoardEvaluator.Instance.EvaluateBoard(board);
			// Row 0 and column 0 each read "cater" for 15 points, and every other line holds one
			// letter and scores 0. The total of 30 overwrites the old 99.
			Assert.Equal(2*15,board.Score);
		}

		[Fact]
		public void LetterChangedOnlyOnARealChange()
		{
			BoardState board=new BoardState(5);
			int count=0;
			board.LetterChanged+=delegate(object sender, LetterChangedEventArgs e)
			{
				count++;
				Assert.Equal(1,e.X);
				Assert.Equal(2,e.Y);
			};
			board[1,2]='x';
			// Writing the same letter a second time raises no event.
			board[1,2]='x';
			Assert.Equal(1,count);
		}

		[Fact]
		public void FullOnlyWhenEverySquareHoldsALetter()
		{
			BoardState board=new BoardState(5);
			foreach (LetterPosition lp in board.GetAllVacantLetterPositions())
			{
				Assert.False(board.Full);
				board[lp.X,lp.Y]='x';
			}
			Assert.True(board.Full);
		}

		[Fact]
		public void GetLineReadsRowsAcrossAndColumnsDown()
		{
			BoardState board=new BoardState(5);
			board[1,0]='a';
			board[0,1]='b';
			Assert.Equal(" a   ",board.GetLine(Direction.Horizontal,0).Content);
			Assert.Equal(" b   ",board.GetLine(Direction.Vertical,0).Content);
			// Five rows plus five columns make ten lines.
			Assert.Equal(10,board.GetAllBoardLines().Length);
		}

		[Fact]
		public void CloneLeavesTheBoardAlone()
		{
			BoardState board=new BoardState(5);
			bool changed=false;
			board.LetterChanged+=delegate { changed=true; };
			board.Clone()[0,0]='z';
			Assert.Equal(' ',board[0,0]);
			// Writing to the clone changes neither the original's squares nor triggers the
			// original's handlers.
			Assert.False(changed);
		}
	}
}
