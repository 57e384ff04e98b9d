using PocketWordBlock.Model;

namespace PocketWordBlock.Strategy
{
	/// <summary>
	/// A player. When IsUserInput is true, the person at the screen makes the moves and both
	/// methods answer null.
	/// </summary>
	public interface IStrategy
	{
		bool IsUserInput { get; }

		/// <summary>
		/// Picks a letter and a square of the player's own board for it.
		/// </summary>
		LetterPosition ChooseLetter(BoardState state);

		/// <summary>
		/// Picks a square of the player's own board for a letter the other player chose.
		/// </summary>
		LetterPosition UseLetter(char letter, BoardState state);
	}
}
