/*
 * Marks the player as the user: IsUserInput is true, and both move methods return null instead of
 * a computed position.
 */
using PocketWordBlock.Model;

namespace PocketWordBlock.Strategy
{
	/// <summary>
	/// Summary description for UserStrategy.
	/// </summary>
	public class UserStrategy : IStrategy
	{
		public UserStrategy()
		{
		}

		public bool IsUserInput
		{
			get{return true;}
		}

		public LetterPosition ChooseLetter(BoardState state)
		{
			return null;
		}

		public LetterPosition UseLetter(char letter, BoardState state)
		{
			return null;
		}
	}
}
