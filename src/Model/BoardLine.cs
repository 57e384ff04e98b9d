/*
 * Holds a copy of one board row or column as a string, where index i is the cell's position along
 * the line and a space marks a vacant cell; EmptySpaces counts those spaces.
 */
namespace PocketWordBlock.Model
{
	/// <summary>
	/// Summary description for BoardLine.
	/// </summary>
    public class BoardLine
    {
        public string Content;
        public int LineNumber;
        public Direction Dir;

        public BoardLine(string content, int lineNumber, Direction dir)
        {
            this.Dir=dir;
            LineNumber=lineNumber;
            Content=content;
        }

        public int EmptySpaces
        {
            get
            {
                int count=0;
                foreach (char c in Content)
                    if (c==' ')
                        count++;
                return count;
            }
        }
    }
}
