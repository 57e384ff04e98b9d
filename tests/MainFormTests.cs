/*
 * Plays one user move on a shown form, finding controls by their Name. A click made before a
 * balloon letter is picked places nothing. After 'c' is picked, the click puts c in the corner,
 * and the computer places that c plus a letter of its own choice.
 */
using System.Windows.Forms;
using Xunit;

namespace PocketWordBlock.Tests
{
	public class MainFormTests
	{
		[Fact]
		public void YourLetterLandsOnBothBoardsAndNoLetterPlacesNothing()
		{
			using (MainForm form=new MainForm())
			{
				form.Show();
				Control you=form.Controls["YouBoard"];
				// Button 0 is square (0,0), the first one added.
				Button corner=(Button)you.Controls[0];
				corner.PerformClick();
				Assert.Equal("",corner.Text);
				Assert.Equal("Pick a letter in your balloon first.",form.Controls["Status"].Text);

				((Balloon)form.Controls["YouBalloon"]).CurrentLetter='c';
				corner.PerformClick();
				Assert.Equal("c",corner.Text);
				// The computer put the c on its board, then chose a letter of its own.
				string computerLetters="";
				foreach (Control square in form.Controls["ComputerBoard"].Controls)
					computerLetters+=square.Text;
				// Empty squares have empty text, so the length counts only placed letters.
				Assert.Equal(2,computerLetters.Length);
				Assert.Contains("c",computerLetters);
			}
		}
	}
}
