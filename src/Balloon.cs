/*
 * A speech-balloon control that shows one letter, either as a bold label when the letter is fixed
 * or as a drop-down of 'a' to 'z' when the user is to pick one. Both child controls sit at the
 * same spot, and UserActive decides which one is visible. CurrentLetter reads from whichever
 * control is visible and writes to both of them. OnPaint draws the balloon outline with a tail
 * around them.
 */
using System.Windows.Forms;
using System.Drawing;

namespace PocketWordBlock
{
    public class Balloon : Control
    {
        private ComboBox List;
        private Label Letter;
        /// <summary>
        /// Only the UserActive setter changes child visibility, so until it is first assigned both
        /// the label and the drop-down stay visible.
        /// </summary>
        private bool _userActive=false;

        public Balloon()
        {
            InitializeComponent();

            List.Items.Clear();
            for (char c='a';c<='z';c++)
                List.Items.Add(c);

        }
        #region Component Designer generated code
        private void InitializeComponent() {
            List=new ComboBox();
            List.Location = new Point(25, 15);
            List.Size = new Size(30, 16);
            List.DropDownStyle=ComboBoxStyle.DropDownList;

            Letter=new Label();
            Letter.Location=new Point(25,15);
            Letter.Size=new Size(25,20);
            Letter.Font=new Font(FontFamily.GenericSansSerif,12,FontStyle.Bold);


            this.Controls.Add(Letter);
            this.Controls.Add(List);
        } 
        #endregion
        public bool UserActive
        {
            get{return _userActive;}
            set
            {
                _userActive=value;
                List.Visible=value;
                Letter.Visible=!value;
                // Clearing the selection makes CurrentLetter return a space in user mode until a
                // letter is picked.
                List.SelectedItem=null;

            }
        }

        public char CurrentLetter
        {
            get
            {
                if  (UserActive)
                {
                    if (List.SelectedItem!=null)
                        return (char)List.SelectedItem;
                    return ' '; //case where no letter has been selected from the drop down...
                }
                if (Letter.Text.Length>0)
                    return Letter.Text[0];
                return ' ';
            }
            set
            {
                List.SelectedItem=value;
                Letter.Text=value.ToString();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Pen p=new Pen(Color.Black);
            Pen sp=new Pen(Color.Gray);
            Brush w=new SolidBrush(Color.White);

            // The 20x20 bitmap holds one full circle, and its 10x10 quarters serve as rounded
            // corners, copied to the top-left, bottom-left and top-right of the control.
            Bitmap bmp=new Bitmap(20,20);
            Graphics g=Graphics.FromImage(bmp);
            g.Clear(Color.White);
            g.DrawEllipse(p,new Rectangle(0,0,bmp.Width-1, bmp.Height-1));


            Graphics g2=e.Graphics;
            g2.DrawImage(bmp,new Rectangle(0,0,10,10),new Rectangle(0,0,10,10),GraphicsUnit.Pixel);
            g2.DrawImage(bmp,new Rectangle(0,40,10,10),new Rectangle(0,10,10,10),GraphicsUnit.Pixel);
            g2.DrawImage(bmp,new Rectangle(53,0,10,10),new Rectangle(10,0,10,10),GraphicsUnit.Pixel);

            g2.DrawLine(p,10,0,54,0);
            g2.DrawLine(p,10,50,50,50);
            g2.DrawLine(sp,10,51,50,51);

            g2.DrawLine(p,0,10,0,40);

            g2.DrawLine(p,62,10,62,50);
            g2.DrawLine(sp,63,10,63,50);

            // These lines run from the end of the bottom edge at x 50 and from the right edge at x
            // 62 to meet at (45,75), forming the tail in place of a bottom-right corner.
            g2.DrawLine(p,50,50,45,75);
            g2.DrawLine(p,62,50,45,75);
            g2.DrawLine(sp,63,50,46,75);

            g.Dispose();
            bmp.Dispose();
            w.Dispose();
            sp.Dispose();
            p.Dispose();
        }



    }
}
