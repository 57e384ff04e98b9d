/*
 * Static helpers shared by the word strategies. FindWordsMatching turns a line's content into
 * candidate words, and ScoreLetters counts which letter at which blank those words offer. The two
 * position pickers turn that count table back into a LetterPosition on the board. One Random
 * instance, seeded from the current millisecond, serves the pickers and RandomizeList.
 */
using System;
using System.Collections;
using PocketWordBlock.Model;
using System.Text.RegularExpressions;

namespace PocketWordBlock.Strategy
{
    public class WordFinderUtils
    {
        static Random rnd=new Random(DateTime.Now.Millisecond);
        private WordFinderUtils()
        {}

        public static StringCollection FindWordsMatching(int letterNumber, string mask)
        {
            //Case where line is still empty.
            if (mask.Trim()=="")
                return null;
            
            StringCollection willMatch=SubsetCache.Instance.GetSubset(mask);

            //Construct Regexp
            Regex regexp=new Regex(mask.Replace(' ','.'));
            StringCollection matches=new StringCollection();
            foreach(string match in willMatch)
            {
                if (regexp.IsMatch(match))
                    matches.Add(match);
            }

            return matches;
        }

        public static Hashtable ScoreLetters(StringCollection words, string mask, char newLetter)
        {
            // Keys join the letter with the blank's index, and each word must be at least as long
            // as the mask. Example: for mask "c t" and the words cat, cot and cut with '_', the
            // table holds a1, o1 and u1 at 1 each; with 'a' it holds only a1 at 1.
            Hashtable ht=new Hashtable();
            for (int i=0;i<mask.Length;i++)
                if (   mask[i]==' ')
                {
                    foreach (string word in words)
                        if(word[i]==newLetter || newLetter=='_')
                        {
			                    //Count the candidate words that have this letter at this position.
			                    string key=word[i]+i.ToString();
			                    if (ht.ContainsKey(key))
				                    ht[key]=(int)ht[key]+1;
			                    else
				                    ht[key]=1;
                        }
                }
            return ht;
        }

        public static LetterPosition GetAnyLetterPositionFromScores(Hashtable scoredLetters, BoardLine line)
        {
            //No scoring - just return any random position!
            
            //Case where none score
            if (scoredLetters.Count==0)
                return null;
            
            ArrayList keys=new ArrayList(scoredLetters.Keys);
            return PositionFromKey((string)keys[rnd.Next(keys.Count)],line);
        }

        public static LetterPosition GetBestLetterPositionFromScores(Hashtable scoredLetters, BoardLine line)
        {
			// The starting entry has value 0 and is never enumerated, so any real count replaces
			// it. All entries tied at the top are kept and one is picked at random; for example,
			// a1:3, o1:3, u1:1 gives a1 or o1.
			DictionaryEntry best=new DictionaryEntry("",0);
		    ArrayList bests=new ArrayList();

			foreach (DictionaryEntry de in scoredLetters)
			{
				if ((int)de.Value >(int)best.Value)
				{
					best=de;
					bests.Clear();
					bests.Add(de);
				}
				else if ((int)de.Value==(int)best.Value)
				bests.Add(de);
			}

			//Case where none score
			if ((int)best.Value==0)
				return null;

            DictionaryEntry selected=(DictionaryEntry)bests[rnd.Next(bests.Count)];
            return PositionFromKey((string)selected.Key,line);
        }

        private static LetterPosition PositionFromKey(string key, BoardLine line)
        {
           
            char c=key[0];
            // The first character is the letter and the rest is the index, so "a12" gives 'a' at
            // 12.
            int pos=int.Parse(key.Substring(1));

            LetterPosition lp=null;

            if (line.Dir==Direction.Horizontal)
            {
                lp=new LetterPosition(pos,line.LineNumber,c);
            }
            if (line.Dir==Direction.Vertical)
            {
                lp=new LetterPosition(line.LineNumber,pos,c);
            }

            return lp;
        }

        public static void RandomizeList(ArrayList inp)
        {
            // Each index is swapped with a random index anywhere in the list, shuffling it in
            // place.
            for (int i=0;i<inp.Count;i++)
            {
                int r=rnd.Next(inp.Count);
                if (i!=r)
                {
                    object tmp=inp[r];
                    inp[r]=inp[i];
                    inp[i]=tmp;
                }
            }
        }


    }
}
