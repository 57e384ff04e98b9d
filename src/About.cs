using System.Drawing;
using System.Windows.Forms;

namespace PocketWordBlock
{
	/// <summary>
	/// About box built entirely by InitializeComponent. It only shows the postcard request and
	/// mailing address labels.
	/// </summary>
	public class About : System.Windows.Forms.Form
	{
		public About()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();


		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 64);
			this.label1.Size = new System.Drawing.Size(224, 56);
			this.label1.Text = "WordBlock is PostcardWare. If you use WordBlock and you like it, please send me a card. I really appreciate it.";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(8, 128);
			this.label2.Size = new System.Drawing.Size(224, 112);
			this.label2.Text = "Piet Voorbeeld\nVoorbeeldlaan 1\n1234 AB Voorbeeldstad\nThe Netherlands";
			// 
			// About
			// 
			this.BackColor = System.Drawing.Color.Gold;
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Text = "About";

		}
		#endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
	}
}
