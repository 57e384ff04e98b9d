/*
 * Runs a two-player word game on two five-by-five boards. The user is at index 0 and the computer
 * at index 1 of every per-player array (_players, _boards, _panels, _balloons, _scores). Each
 * round the chooser puts a letter of its choice on its own board, and GiveLetter hands that letter
 * to the other player, who places it on its own board and then becomes the next chooser. NextTurn
 * and GiveLetter play computer moves at once but stop wherever the user must act, and Square_Click
 * resumes the flow from that point. Letters and scores reach the buttons and labels only through
 * the board events subscribed in NewGame.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using PocketWordBlock.Model;
using PocketWordBlock.Strategy;

namespace PocketWordBlock
{
	/// <summary>
	/// The game window: your board and the computer's, side by side. In turn one player picks a
	/// letter and puts it on its own board, and the other puts the same letter on its own.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Squares per side. With 32-pixel buttons, five squares fill the 160-pixel panels exactly.
		/// </summary>
		private const int BoardSize=5;

		/// <summary>
		/// Index 0 is the user and index 1 is the computer strategy checked in the menu. NewGame
		/// replaces both.
		/// </summary>
		private IStrategy[] _players=new IStrategy[2];
		private BoardState[] _boards=new BoardState[2];
		private Panel[] _panels;
		private Balloon[] _balloons;
		private Label[] _scores;
		// The player whose turn it is to pick a letter, and the letter the other must use.
		private int _chooser;
		/// <summary>
		/// GiveLetter sets this, and Square_Click reads it when the user places a letter the
		/// computer chose.
		/// </summary>
		private char _letter;

		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_panels=new Panel[]{_youPanel,_computerPanel};
			_balloons=new Balloon[]{_youBalloon,_computerBalloon};
			_scores=new Label[]{_youScore,_computerScore};
			// Buttons are added row by row, with y outer and x inner, so the button for (x,y) sits
			// at index y*BoardSize+x of its panel. Board_LetterChanged relies on that order.
			for (int p=0;p<_panels.Length;p++)
				for (int y=0;y<BoardSize;y++)
					for (int x=0;x<BoardSize;x++)
					{
						Button square=new Button();
						square.Location=new Point(x*32,y*32);
						square.Size=new Size(32,32);
						square.Font=new Font(FontFamily.GenericSansSerif,12,FontStyle.Bold);
						// Square_Click reads only the X and Y of this tag; its letter stays blank.
						square.Tag=new LetterPosition(x,y,' ');
						square.Click+=new EventHandler(Square_Click);
						_panels[p].Controls.Add(square);
					}
			NewGame();
		}

		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._mainMenu = new System.Windows.Forms.MainMenu();
			this._gameMenu = new System.Windows.Forms.MenuItem("Game");
			this._newGameItem = new System.Windows.Forms.MenuItem("New game", new System.EventHandler(this.NewGame_Click));
			this._aboutItem = new System.Windows.Forms.MenuItem("About", new System.EventHandler(this.About_Click));
			this._computerMenu = new System.Windows.Forms.MenuItem("Computer");
			this._randomItem = new System.Windows.Forms.MenuItem("Random", new System.EventHandler(this.Strategy_Click));
			this._simpleItem = new System.Windows.Forms.MenuItem("Simple long words", new System.EventHandler(this.Strategy_Click));
			this._optimizingItem = new System.Windows.Forms.MenuItem("Optimizing long words", new System.EventHandler(this.Strategy_Click));
			this._quickWinsItem = new System.Windows.Forms.MenuItem("Quick wins", new System.EventHandler(this.Strategy_Click));
			this._youTitle = new System.Windows.Forms.Label();
			this._youScore = new System.Windows.Forms.Label();
			this._youBalloon = new PocketWordBlock.Balloon();
			this._youPanel = new System.Windows.Forms.Panel();
			this._computerTitle = new System.Windows.Forms.Label();
			this._computerScore = new System.Windows.Forms.Label();
			this._computerBalloon = new PocketWordBlock.Balloon();
			this._computerPanel = new System.Windows.Forms.Panel();
			this._status = new System.Windows.Forms.Label();
			// 
			// _mainMenu
			// 
			this._mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this._gameMenu, this._computerMenu});
			this._gameMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this._newGameItem, this._aboutItem});
			this._computerMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this._randomItem, this._simpleItem, this._optimizingItem, this._quickWinsItem});
			this._simpleItem.Checked = true;
			// 
			// _youTitle
			// 
			this._youTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this._youTitle.Location = new System.Drawing.Point(8, 8);
			this._youTitle.Size = new System.Drawing.Size(96, 24);
			this._youTitle.Text = "You";
			// 
			// _youScore
			// 
			this._youScore.Location = new System.Drawing.Point(8, 40);
			this._youScore.Name = "YouScore";
			this._youScore.Size = new System.Drawing.Size(96, 20);
			// 
			// _youBalloon
			// 
			this._youBalloon.Location = new System.Drawing.Point(104, 4);
			this._youBalloon.Name = "YouBalloon";
			this._youBalloon.Size = new System.Drawing.Size(64, 76);
			// 
			// _youPanel
			// 
			this._youPanel.Location = new System.Drawing.Point(8, 84);
			this._youPanel.Name = "YouBoard";
			this._youPanel.Size = new System.Drawing.Size(160, 160);
			// 
			// _computerTitle
			// 
			this._computerTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this._computerTitle.Location = new System.Drawing.Point(192, 8);
			this._computerTitle.Size = new System.Drawing.Size(96, 24);
			this._computerTitle.Text = "Computer";
			// 
			// _computerScore
			// 
			this._computerScore.Location = new System.Drawing.Point(192, 40);
			this._computerScore.Name = "ComputerScore";
			this._computerScore.Size = new System.Drawing.Size(96, 20);
			// 
			// _computerBalloon
			// 
			this._computerBalloon.Location = new System.Drawing.Point(288, 4);
			this._computerBalloon.Name = "ComputerBalloon";
			this._computerBalloon.Size = new System.Drawing.Size(64, 76);
			// 
			// _computerPanel
			// 
			this._computerPanel.Location = new System.Drawing.Point(192, 84);
			this._computerPanel.Name = "ComputerBoard";
			this._computerPanel.Size = new System.Drawing.Size(160, 160);
			// 
			// _status
			// 
			this._status.Location = new System.Drawing.Point(8, 252);
			this._status.Name = "Status";
			this._status.Size = new System.Drawing.Size(344, 36);
			// 
			// MainForm
			// 
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(360, 292);
			this.Controls.Add(this._youTitle);
			this.Controls.Add(this._youScore);
			this.Controls.Add(this._youBalloon);
			this.Controls.Add(this._youPanel);
			this.Controls.Add(this._computerTitle);
			this.Controls.Add(this._computerScore);
			this.Controls.Add(this._computerBalloon);
			this.Controls.Add(this._computerPanel);
			this.Controls.Add(this._status);
			this.Menu = this._mainMenu;
			this.Text = "WordBlock";

		}
		#endregion

		private System.Windows.Forms.MainMenu _mainMenu;
		private System.Windows.Forms.MenuItem _gameMenu;
		private System.Windows.Forms.MenuItem _newGameItem;
		private System.Windows.Forms.MenuItem _aboutItem;
		private System.Windows.Forms.MenuItem _computerMenu;
		private System.Windows.Forms.MenuItem _randomItem;
		private System.Windows.Forms.MenuItem _simpleItem;
		private System.Windows.Forms.MenuItem _optimizingItem;
		private System.Windows.Forms.MenuItem _quickWinsItem;
		private System.Windows.Forms.Label _youTitle;
		private System.Windows.Forms.Label _youScore;
		private PocketWordBlock.Balloon _youBalloon;
		private System.Windows.Forms.Panel _youPanel;
		private System.Windows.Forms.Label _computerTitle;
		private System.Windows.Forms.Label _computerScore;
		private PocketWordBlock.Balloon _computerBalloon;
		private System.Windows.Forms.Panel _computerPanel;
		private System.Windows.Forms.Label _status;

		/// <summary>
		/// Returns a fresh strategy for whichever computer item is checked. If none of the other
		/// three is checked, it falls back to the simple long words strategy.
		/// </summary>
		private IStrategy CheckedComputerStrategy()
		{
			if (_randomItem.Checked)
				return new RandomStrategy();
			if (_optimizingItem.Checked)
				return new OptimizingLongWordStrategy();
			if (_quickWinsItem.Checked)
				return new QuickWinsStrategy();
			return new SimpleLongWordsStrategy();
		}

		/// <summary>
		/// New boards are built on every game, so the handlers must be attached again. The button
		/// texts are cleared here by hand, because empty new boards raise no LetterChanged that
		/// would blank them.
		/// </summary>
		private void NewGame()
		{
			_players[0]=new UserStrategy();
			_players[1]=CheckedComputerStrategy();
			for (int p=0;p<_boards.Length;p++)
			{
				_boards[p]=new BoardState(BoardSize);
				_boards[p].LetterChanged+=new LetterChangedEventHandler(Board_LetterChanged);
				_boards[p].ScoreChanged+=new EventHandler(Board_ScoreChanged);
				_boards[p].Score=0;
				foreach (Button square in _panels[p].Controls)
					square.Text="";
				_balloons[p].UserActive=false;
				_balloons[p].CurrentLetter=' ';
			}
			// The user always picks the first letter of a game.
			_chooser=0;
			NextTurn();
		}

		private void NextTurn()
		{
			// Each round puts one letter on each board, so the game ends only once both boards
			// hold no vacant square.
			if (_boards[0].Full && _boards[1].Full)
			{
				ShowResult();
				return;
			}
			// For the user the turn stops here, and Square_Click continues it after a click.
			if (_players[_chooser].IsUserInput)
			{
				_balloons[_chooser].UserActive=true;
				_status.Text="Pick a letter in your balloon, then click an empty square of your board.";
				return;
			}
			LetterPosition lp=_players[_chooser].ChooseLetter(_boards[_chooser]);
			Place(_chooser,lp);
			GiveLetter(lp.Letter);
		}

		/// <summary>
		/// The chooser has put letter on its board: the other player must put it on its own.
		/// </summary>
		private void GiveLetter(char letter)
		{
			// With two players, 1-_chooser turns 0 into 1 and 1 into 0.
			int other=1-_chooser;
			_letter=letter;
			// Both balloons show the letter in play.
			_balloons[0].CurrentLetter=letter;
			_balloons[1].CurrentLetter=letter;
			if (_players[other].IsUserInput)
			{
				_status.Text=string.Format("Click an empty square of your board for the letter '{0}'.",letter);
				return;
			}
			Place(other,_players[other].UseLetter(letter,_boards[other]));
			// The player who just placed the given letter chooses next, so the players take turns
			// choosing.
			_chooser=other;
			NextTurn();
		}

		private void Place(int player, LetterPosition lp)
		{
			// A change made through the indexer raises LetterChanged, which shows the letter on
			// its button. EvaluateBoard then recomputes the board's whole score.
			_boards[player][lp.X,lp.Y]=lp.Letter;
			BoardEvaluator.Instance.EvaluateBoard(_boards[player]);
		}

		private void Square_Click(object sender, EventArgs e)
		{
			Button square=(Button)sender;
			// The clicked board is the one whose panel holds the button.
			int player=Array.IndexOf(_panels,square.Parent);
			LetterPosition lp=(LetterPosition)square.Tag;
			// Clicks on the computer's board, and on squares that already hold a letter, are
			// ignored.
			if (!_players[player].IsUserInput || _boards[player][lp.X,lp.Y]!=' ')
				return;
			// If the user is not the chooser, the computer has already given a letter. The click
			// places _letter and makes the user the next chooser.
			if (_chooser!=player)
			{
				Place(player,new LetterPosition(lp.X,lp.Y,_letter));
				_chooser=player;
				NextTurn();
				return;
			}
			char letter=_balloons[player].CurrentLetter;
			// A blank balloon letter means the user has not picked one yet, so nothing is placed.
			if (letter==' ')
			{
				_status.Text="Pick a letter in your balloon first.";
				return;
			}
			// The balloon stays inactive until NextTurn makes the user chooser again.
			_balloons[player].UserActive=false;
			Place(player,new LetterPosition(lp.X,lp.Y,letter));
			GiveLetter(letter);
		}

		private void Board_LetterChanged(object sender, LetterChangedEventArgs e)
		{
			int player=Array.IndexOf(_boards,sender);
			// For example, the letter at x=1, y=2 goes to button 2*5+1=11.
			_panels[player].Controls[e.Y*BoardSize+e.X].Text=e.NewLetter.ToString();
		}

		private void Board_ScoreChanged(object sender, EventArgs e)
		{
			BoardState board=(BoardState)sender;
			_scores[Array.IndexOf(_boards,board)].Text="Score: "+board.Score;
		}

		/// <summary>
		/// Builds one result paragraph: the name, the score, and every word ScoreForLine reports in
		/// each row and column of the player's board.
		/// </summary>
		private string Report(int player, string name)
		{
			ArrayList words=new ArrayList();
			foreach (BoardLine line in _boards[player].GetAllBoardLines())
			{
				string[] found;
				BoardEvaluator.Instance.ScoreForLine(line,out found);
				words.AddRange(found);
			}
			return string.Format("{0}: {1} points\n{2}\n\n",name,_boards[player].Score,
				string.Join(", ",(string[])words.ToArray(typeof(string))));
		}

		private void ShowResult()
		{
			int you=_boards[0].Score;
			int computer=_boards[1].Score;
			// Equal scores give a draw.
			string outcome=you>computer ? "You win!" : you<computer ? "The computer wins." : "It's a draw.";
			_status.Text=outcome;
			MessageBox.Show(Report(0,"You")+Report(1,"Computer")+outcome,"Game over");
		}

		private void NewGame_Click(object sender, EventArgs e)
		{
			NewGame();
		}

		private void Strategy_Click(object sender, EventArgs e)
		{
			// Only the clicked strategy item stays checked. The game then restarts, so the new
			// computer player begins on an empty board.
			foreach (MenuItem item in _computerMenu.MenuItems)
				item.Checked=(item==sender);
			NewGame();
		}

		private void About_Click(object sender, EventArgs e)
		{
			new About().ShowDialog(this);
		}
	}
}
