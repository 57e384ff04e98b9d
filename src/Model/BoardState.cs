/*
 * Holds a square letter grid indexed [x,y], in which a space means vacant, together with the
 * score. Writes go through the indexer, which refreshes the Full flag and raises LetterChanged
 * only when the cell's letter actually changes, while setting Score always raises ScoreChanged.
 * Strategies read the grid as row and column BoardLines or as LetterPosition lists. Clone gives
 * them a copy they can write trial letters into without touching the original.
 */
using System;
using System.Collections;
using System.Text;

namespace PocketWordBlock.Model
{
	/// <summary>
	/// Summary description for BoardState.
	/// </summary>
	public class BoardState
	{
        private char[,] _letters;
        private int _boardSize;
        private bool _full;
        private int _currentScore=0;


        public event LetterChangedEventHandler LetterChanged;
        public event EventHandler ScoreChanged;

		public BoardState(int boardSize)
		{
            _boardSize=boardSize;
            _letters=new char[Size,Size];
            for (int i=0;i<Size;i++)
                for (int j=0;j<Size;j++)
                    _letters[i,j]=' ';
            _full=false;
		}

        //create a clone
        private BoardState(int boardSize, char[,] letters)
        {
            _boardSize=boardSize;
            // The array is kept as given, so Clone passes a copy; the new instance has no event
            // handlers and a score of zero.
            _letters=letters;
            CheckFulness();
        }

        public BoardState Clone()
        {
            return new BoardState(_boardSize,(char[,])_letters.Clone());
        }

        public int Size
        {
            get{return _boardSize;}
        }

        public int Score
        {
            get{return _currentScore;}
            set
            {
                _currentScore=value;
                if (ScoreChanged!=null)
                    ScoreChanged(this, EventArgs.Empty);
            }
        }


        public bool Full
        {
            get{return _full;}
        }

        public char this[int x,int y]
        {
            get{return _letters[x,y];}
            set
            {
                bool changed=(_letters[x,y]!=value);
                _letters[x,y]=value;
                CheckFulness();
                
                if (changed && LetterChanged!=null)
                    LetterChanged(this,new LetterChangedEventArgs(x,y,value));
            }
        }

        private void CheckFulness()
        {
            bool full=true;
            for (int i=0;i<Size;i++)
                for (int j=0;j<Size;j++)
                    if (_letters[i,j]==' ')
                    {
                        full=false;
                        // Setting both counters to Size ends both loops at the first vacant cell
                        // found.
                        i=Size;
                        j=Size;
                    }
            _full=full;
        }


        public BoardLine GetLine(Direction dir, int lineNumber)
        {
            StringBuilder sb=new StringBuilder(Size);
            for (int i=0;i<Size;i++)
            {
                // For a horizontal line lineNumber is y and i runs over x; for a vertical line
                // lineNumber is x. Example: on a 3x3 board with 'c' at (0,1) and 't' at (2,1),
                // GetLine(Horizontal,1) gives "c t".
                if (dir==Direction.Horizontal)
                    sb.Append(this[i,lineNumber]);
                if (dir==Direction.Vertical)
                    sb.Append(this[lineNumber,i]);
            }

            return new BoardLine(sb.ToString(),lineNumber, dir);
        }


        public BoardLine[] GetAllBoardLines()
        {
            // Lines come out interleaved as row 0, column 0, row 1, column 1 and so on, 2*Size in
            // all.
            ArrayList al=new ArrayList(Size*2);
            for (int i=0;i<Size;i++)
            {
                al.Add(GetLine(Direction.Horizontal,i));
                al.Add(GetLine(Direction.Vertical,i));    
            }
            return (BoardLine[])al.ToArray(typeof(BoardLine));
        }

        public LetterPosition[] GetAllLetterPositions()
        {
            ArrayList al=new ArrayList();
            for (int i=0;i<Size;i++)
                for (int j=0;j<Size;j++)
                    al.Add(new LetterPosition(i,j,_letters[i,j]));

            return (LetterPosition[])al.ToArray(typeof(LetterPosition));
        }

        /// <summary>
        /// Each call builds new LetterPosition objects in x-then-y order, so callers may set Letter
        /// on them; on a full board the array is empty.
        /// </summary>
        public LetterPosition[] GetAllVacantLetterPositions()
        {
            ArrayList al=new ArrayList();
            for (int i=0;i<Size;i++)
                for (int j=0;j<Size;j++)
                    if (_letters[i,j]==' ')
                        al.Add(new LetterPosition(i,j,_letters[i,j]));

            return (LetterPosition[])al.ToArray(typeof(LetterPosition));
        }
	}
}
