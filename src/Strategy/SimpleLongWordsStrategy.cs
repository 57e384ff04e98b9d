/*
 * Plays by scanning board lines in a chosen order and, for each line with a blank, finding
 * dictionary words that still fit it, then placing a letter one of those words has at a blank.
 * ChooseLetter lets any letter be chosen through the '_' wildcard, while UseLetter must place the
 * given letter. Lines with no fitting word are collected as dead. When no line yields a position,
 * GetDeadLetter puts the letter on a dead line or on the first vacant cell. Subclasses change the
 * line order and how a position is picked from the scores.
 */
using System;
using System.Collections;
using PocketWordBlock.Model;

namespace PocketWordBlock.Strategy
{
	/// <summary>
	/// Summary description for SimpleLongWordsStrategy.
	/// </summary>
	public class SimpleLongWordsStrategy : IStrategy
	{
	    private Random rnd=new Random();

		public SimpleLongWordsStrategy()
		{
		}

		public bool IsUserInput
		{
			get{return false;}
		}

        public LetterPosition ChooseLetter(BoardState state)
        {
            ArrayList bls=GetLinesInOrderOfExpectedChance(state);
            ArrayList deadLines=new ArrayList();

            foreach (BoardLine bl in bls)
            {
                if ( bl.EmptySpaces == 0 ) //case when no empty IndexOf(' ') index is -1
                    continue;
            
                LetterPosition lp=FindPosition(bl,deadLines);
                if (lp!=null)
                    return lp;
            }
        
            // 'q' is the letter played when no line offers a position.
            return GetDeadLetter(state, deadLines, 'q');
        }

		public virtual LetterPosition UseLetter(char letter, BoardState state)
		{
            ArrayList bls=GetLinesInOrderOfExpectedChance(state);
            ArrayList deadLines=new ArrayList();

			foreach (BoardLine bl in bls)
			{
                if ( bl.EmptySpaces == 0 ) //case when no empty IndexOf(' ') index is -1
                    continue;
            
                LetterPosition lp=FindPositionForLetter(bl,letter,deadLines);
                if (lp!=null)
                    return lp;
			}

			return GetDeadLetter(state, deadLines, letter);
		}

        protected virtual LetterPosition FindPosition(BoardLine bl, ArrayList deadLines)
        {
            return FindPositionForLetter(bl,'_',deadLines);
        }

        protected virtual LetterPosition FindPositionForLetter(BoardLine bl, char newLetter, ArrayList deadLines)
        {
            StringCollection words=WordFinderUtils.FindWordsMatching(bl.Content.Length,bl.Content);

            //Line is still empty.
            if (words == null)
            {
                //Any position in it will do.
                return RandomLetterPosition(bl, newLetter);
            }

            // No word fits this line, so it is recorded as dead; the empty word list gives an
            // empty score table, so this line yields null and the scan moves on.
            if (words.Count==0)
                deadLines.Add(bl);

            Hashtable scoredLetters=WordFinderUtils.ScoreLetters(words,bl.Content,newLetter);
            return GetPostionFromScores(scoredLetters, bl);

        }

        protected virtual LetterPosition GetPostionFromScores(Hashtable scoredLetters, BoardLine bl)
        {
            return WordFinderUtils.GetAnyLetterPositionFromScores(scoredLetters,bl);
        }

        protected virtual LetterPosition RandomLetterPosition(BoardLine bl, char newLetter)
        {
            int x=0;
            int y=0;

            int letterPos=-1;
            // The loop retries random indexes until it lands on a non-letter cell. It is reached
            // here only for a line that is entirely blank, so the first try succeeds.
            while (letterPos<0)
            {
                int rand=rnd.Next(bl.Content.Length);
                if (!char.IsLetter(bl.Content[rand]))
                    letterPos=rand;
            }

            if (bl.Dir==Direction.Horizontal)
            {
                y=bl.LineNumber;
                x=letterPos;
            }
            else
            {
                x=bl.LineNumber;
                y=letterPos;
            }
						
			// 'e' appears twice, so it is drawn with a chance of 2 in 16 and each other letter 1
			// in 16; the list is used only when the '_' wildcard asks for any letter.
			char[] commonChars=new char[]{'a','b','d','e','e','i','k','l','m','n','o','p','r','s','t','u'};
			if (newLetter=='_')
				newLetter=commonChars[rnd.Next(commonChars.Length)];

            return new LetterPosition(x,y,newLetter);
        }

        protected virtual ArrayList GetLinesInOrderOfExpectedChance(BoardState state)
        {
            //For the simple AI, just put the letter down in a line with space.
            //Randomise it, though!
            ArrayList bls=new ArrayList(state.GetAllBoardLines());
            WordFinderUtils.RandomizeList(bls);

            return bls;
        }

        protected virtual LetterPosition GetDeadLetter(BoardState state, ArrayList deadLines, char letter)
        {
            // With no dead line, the first vacant cell in x-then-y order takes the letter, which
            // needs at least one vacant cell.
            if (deadLines.Count==0)
            {
                LetterPosition[] availablePositions=state.GetAllVacantLetterPositions();
                LetterPosition pos=availablePositions[0];
                pos.Letter=letter;
                return pos;
            }

            BoardLine problemLine=(BoardLine)deadLines[0];
            int possibleDecision=problemLine.Content.IndexOf(' ');
            LetterPosition lp=null;
            
            if (problemLine.Dir==Direction.Horizontal)
            {
                lp=new LetterPosition(possibleDecision, problemLine.LineNumber,letter);
            }
            if (problemLine.Dir==Direction.Vertical)
            {
                lp=new LetterPosition(problemLine.LineNumber, possibleDecision,letter);
            }

            return lp;
        }

	}
}
