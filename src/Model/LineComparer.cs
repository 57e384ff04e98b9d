/*
 * Orders BoardLines by their count of empty spaces, most first, because the arguments are compared
 * in swapped order; anything that is not a BoardLine compares as equal.
 */
using System.Collections;

namespace PocketWordBlock.Model
{
    /// <summary>
    /// Summary description for LineComparer.
    /// </summary>
    public class LineComparer : IComparer
    {
        public LineComparer()
        {
        }

        public int Compare(object x, object y)
        {
            BoardLine bx=x as BoardLine;
            BoardLine by=y as BoardLine;
            if (bx==null || by==null)
                return 0;

            return Comparer.Default.Compare(by.EmptySpaces,bx.EmptySpaces);
        }
    }
}
