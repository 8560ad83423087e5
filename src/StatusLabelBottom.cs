using System;
using System.Drawing;
using System.Windows.Forms;

namespace Curelog_Viewer
{
    /// <summary>
    /// The status bar of the main window: connection state, port, load progress, messages and the
    /// language menu.
    /// </summary>
    public partial class StatusLabelBottom : UserControl
    {
        public StatusLabelBottom()
        {
            InitializeComponent();
            // The menu starts at the language the program was started in.
            tSMI_German.Checked = !Language.isEnglisch;
            tSMI_English.Checked = Language.isEnglisch;
            tSSB_Language.Text = Language.isEnglisch ? tSMI_English.Text : tSMI_German.Text;
        }

        /// <summary>
        /// An error is shown on a coloured background, any other message on the bar's own.
        /// </summary>
        public void set_StatusStripText(string text, bool isError)
        {
            tSSL_Status.Text = text;
            tSSL_Status.BackColor = isError ? Color.LightPink : Color.Empty;
        }

        /// <summary>
        /// May be set from the download thread; the text is shown on the thread of the bar.
        /// </summary>
        public string StatusStripText
        {
            set
            {
                if (InvokeRequired)
                    BeginInvoke(new Action(() => set_StatusStripText(value, false)));
                else
                    set_StatusStripText(value, false);
            }
        }
    }
}
