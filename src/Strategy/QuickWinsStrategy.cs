/*
 * Places a given letter on the vacant cell where the BoardEvaluator scores of its row and column
 * rise the most, and picks a random vacant cell when no cell gives a rise.
 */
using System;
using PocketWordBlock.Model;

namespace PocketWordBlock.Strategy
{
	/// <summary>
	/// Summary description for QuickWinsStrategy.
	/// </summary>
	public class QuickWinsStrategy : SimpleLongWordsStrategy
	{
		public QuickWinsStrategy()
		{}

		public override LetterPosition UseLetter(char letter, BoardState state)
		{
			LetterPosition[] positions=state.GetAllVacantLetterPositions();
			LetterPosition bestPosition=null;
			int bestScore=0;
			foreach (LetterPosition pos in positions)
			{
				// The trial letter goes into a clone, so the real board and its events stay
				// untouched.
				BoardState testState=state.Clone();
				testState[pos.X,pos.Y]=letter;
				int score=
					BoardEvaluator.Instance.ScoreForLine(testState.GetLine(Direction.Horizontal,pos.Y))+
					BoardEvaluator.Instance.ScoreForLine(testState.GetLine(Direction.Vertical,pos.X))-
					BoardEvaluator.Instance.ScoreForLine(state.GetLine(Direction.Horizontal,pos.Y))-
					BoardEvaluator.Instance.ScoreForLine(state.GetLine(Direction.Vertical,pos.X));

				// Only a strictly positive gain counts, and ties keep the earliest cell in
				// x-then-y order.
				if (score>bestScore)
				{
					bestScore=score;
					bestPosition=pos;
				}
			}

			if (bestPosition==null)
			{
				//No move improves the score - just pick a random position.
				Random rnd=new Random(DateTime.Now.Millisecond);
				// This needs a vacant cell: with none, Next(0) returns 0 and indexing the empty
				// array throws.
				bestPosition=positions[rnd.Next(positions.Length)];
			}

			bestPosition.Letter=letter;

			return bestPosition;
		}

	}
}
