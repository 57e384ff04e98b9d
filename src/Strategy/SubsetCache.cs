/*
 * Returns the words of a pattern's length that have one of the pattern's letters at the same
 * position, and remembers each filtered list keyed by that letter and position. GetSubset first
 * returns any cached list that matches. Otherwise it filters BoardEvaluator's word list on the
 * pattern's first letter. Clear empties the cache.
 */
using System;
using System.Collections;
using PocketWordBlock.Model;

namespace PocketWordBlock.Strategy
{
	public class SubsetCache
	{
        private SubsetCache() {}
        private static SubsetCache _instance = null;
        /// <summary>
        /// Gets the (only) instance of thisSingleton.
        /// </summary>
		public static SubsetCache Instance
		{
			get
			{
				if( _instance == null )
				{
					_instance = new SubsetCache();
				}
				return _instance;
			}
		}

        private Hashtable _cachedSubsets = new Hashtable();

        public void Clear()
        {
            _cachedSubsets.Clear();
        }
        public StringCollection GetSubset(string match)
        {

            // Any matching key is returned, so a pattern may get a list filtered on a later letter
            // rather than its first.
            foreach( CharPos cp in _cachedSubsets.Keys)
            {
                if (cp.letter == match[cp.pos])
                {
                    return (StringCollection) _cachedSubsets[cp];
                }
            }
            CharPos pos = null;
            for (int i = 0; i<match.Length; i++)
            {
                if (Char.IsLetter(match[i]))
                {
                    pos = new CharPos(match[i], i);
                    break;
                }
            }
            Hashtable searchSpace = BoardEvaluator.Instance.GetDictionary(match.Length);
            // A pattern with no letters returns every word of its length and caches nothing.
            if (pos == null)
            {
                return new StringCollection(searchSpace.Keys);
            }
            StringCollection result = new StringCollection();
            foreach (string s in searchSpace.Keys)
            {
                if (s[pos.pos] == pos.letter)
                {
                    result.Add(s);
                }
            }
            _cachedSubsets[pos] = result;
            return result;
        }
	}
}
