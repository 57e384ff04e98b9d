/*
 * A string-typed list over CollectionBase, used for candidate words. Also defines CharPos, a
 * letter and position pair with value equality: two instances are equal when both letter and pos
 * match, and the hash adds the two hash codes so equal pairs hash alike.
 */
namespace PocketWordBlock.Strategy
{
	/// <summary>
	/// Summary description for StringCollection.
	/// </summary>
	public class StringCollection : System.Collections.CollectionBase
	{
        public StringCollection()
            : base()
        {
        }

        public StringCollection(System.Collections.ICollection collection)
            : base()
        {
            this.InnerList.AddRange(collection);
        }

        public string this[int i]
        {
            get{return (string)InnerList[i];}
            set{InnerList[i]=value;}
        }
        
        public void Add(string entry)
        {
            this.InnerList.Add(entry);
        }


        public void Remove(string entry)
        {
            // ArrayList.Remove drops only the first matching entry and does nothing when none
            // matches.
            this.InnerList.Remove(entry);
        }

	}

	public class CharPos
	{
		public int pos;
		public char letter=' ';

		public CharPos(char c,int position)
		{
			pos=position;
			letter=c;
		}

		public override bool Equals(object obj)
		{
			if (obj is CharPos==false)
				return false;
			CharPos cp=obj as CharPos;
			return (cp.letter==letter &&cp.pos==pos);
		}

		public override int GetHashCode()
		{
			return letter.GetHashCode()+pos.GetHashCode();
		}
	}
}
