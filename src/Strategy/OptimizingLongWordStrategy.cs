using System;
using System.Collections;
using PocketWordBlock.Model;

namespace PocketWordBlock.Strategy
{
	/// <summary>
	/// Summary description for OptimizingLongWordStrategy.
	/// </summary>
	public class OptimizingLongWordStrategy  : SimpleLongWordsStrategy
	{
		public OptimizingLongWordStrategy()
		{
		}

        protected override LetterPosition GetPostionFromScores( Hashtable scoredLetters, BoardLine bl)
        {
            return WordFinderUtils.GetBestLetterPositionFromScores(scoredLetters,bl);
        }

        protected override ArrayList GetLinesInOrderOfExpectedChance(BoardState state)
        {
            //Optimizer tries to make longest line (lowest number of blanks) as long as possible - so give it first crack at it
            ArrayList bls=new ArrayList(state.GetAllBoardLines());
            // LineComparer sorts lines from most to least empty. Reversing the result puts the
            // fewest blanks first.
            bls.Sort(new LineComparer());
            bls.Reverse();

            return bls;
        }

	}
}
