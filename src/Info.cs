using System;
using System.Drawing;
using System.Windows.Forms;

namespace Curelog_Viewer
{
    /// <summary>
    /// The help dialog. Form1 writes the vendor's address and the contact text into rTB_Infos.
    /// </summary>
    public partial class Info : Form
    {
        public Info()
        {
            InitializeComponent();
        }

        private Point p = new Point();

        public Point positon
        {
            // As in CureLog: a top-left corner that centres the dialog on the given point.
            set { p = new Point(value.X - Size.Width / 2, value.Y - Size.Height / 2); }
        }

        private void Info_Shown(object sender, EventArgs e)
        {
            Location = p;
        }
    }
}
