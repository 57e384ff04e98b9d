/*
 * Scores a board by looking up substrings of each row and column in per-length word lists read
 * from text files beside the program. EvaluateBoard sums ScoreForAllWords over both directions,
 * and ScoreForAllWords sums ScoreForLine over each line. ScoreForLine gets its lists through
 * GetDictionary, which caches each loaded list in _knownWords so that a file is read only once per
 * run.
 */
using System;
using System.Collections;
using System.Reflection;
using System.IO;
using System.Text;

namespace PocketWordBlock.Model
{
    public class BoardEvaluator
    {
        private static BoardEvaluator _instance = null;
        private BoardEvaluator() {}
        /// <summary>
        /// Created on first access and then shared by all callers.
        /// </summary>
        public static BoardEvaluator Instance
		{
			get
			{
				if( _instance == null )
				{
					_instance = new BoardEvaluator();
				}
				return _instance;
			}
		}

        /// <summary>
        /// Maps a word length to that length's table of words and their optional second field.
        /// </summary>
        private Hashtable _knownWords = new Hashtable();

        public void EvaluateBoard(BoardState board)
        {
            int score = 0;
            score += ScoreForAllWords(board, Direction.Horizontal);
            score += ScoreForAllWords(board, Direction.Vertical);
            board.Score = score;
        }

        private int ScoreForAllWords(BoardState board, Direction dir)
        {
            int score = 0;
            for(int i=0; i<board.Size; i++)
            {
                score += ScoreForLine(board.GetLine(dir, i));
            }
            return score;
        }

        public int ScoreForLine(BoardLine line)
        {
            string[] foundWords;
            return ScoreForLine(line, out foundWords);
        }

        public int ScoreForLine(BoardLine line, out string[] foundWords)
        {
            // Blank lines score zero with no found words.
            if (line.Content.Trim()=="")
            {
                foundWords = new string[] {};
                return 0;
            }
            int score = 0;
            ArrayList foundWoordsList = new ArrayList();
            // Tries the longest length first. Single letters are never looked up, and every
            // matching substring counts, including overlapping and nested ones.
            for (int wordlength = line.Content.Length; wordlength > 1; wordlength--)
            {
                Hashtable dictionary = GetDictionary(wordlength);
                for (int startpos = 0; startpos <= line.Content.Length - wordlength; startpos++)
                {
                    string subwoord = line.Content.Substring(startpos, wordlength);

                    if (dictionary.ContainsKey(subwoord))
                    {
                        if ( wordlength == line.Content.Length)
                        {
                            // Only a word covering the whole line scores double. For a line CATS
                            // where CATS, CAT and AT are all listed, the total is 8 + 3 + 2 = 13.
                            score += 2 * wordlength;
                        }
                        else
                        {
                            score += wordlength;
                        }
                        string word = (string) dictionary[subwoord];
                        // Reports the stored second field when the word list gave one, otherwise
                        // the matched substring itself.
                        if (word == null)
                        {
                            foundWoordsList.Add(subwoord);
                        }
                        else
                        {
                            foundWoordsList.Add(word);
                        }
                    }
                }

            }
            foundWords = (string[]) foundWoordsList.ToArray(typeof(string));
            return score;
        }


        /// <summary>
        /// Geeft een hashtable met alle woorden van lengte letters.
        /// </summary>
        /// <param name="letters">De lengte van de woorden.</param>
        /// <returns>Een hashtable met all bekende woorden.</returns>
        public Hashtable GetDictionary(int letters)
        {
            if (_knownWords.ContainsKey(letters))
            {
                return (Hashtable) _knownWords[letters];
            }

            Hashtable result = new Hashtable();

            FileInfo fi = new FileInfo(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            // The file for length n is words{n}.txt in the directory of the running module, read
            // as UTF-8.
            TextReader tr = new StreamReader(string.Format(fi.DirectoryName + @"\words{0}.txt", letters), Encoding.UTF8);
            string line = "";
            while( (line = tr.ReadLine() ) != null)
            {

                string[] pair = line.Split(new Char[] {' '});
                string woord = pair[0];
                string sample = null;
                if (pair.Length>1)
                {
                    sample = pair[1];
                } 
                
                // Each line gives a word and an optional second field separated by a space; a
                // repeated word keeps the last line's value.
                result[woord] = sample;
            }
            tr.Close();
            _knownWords.Add(letters, result);
            return result;
        }
    }
}
