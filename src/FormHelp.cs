using System;
using System.Windows.Forms;

namespace _6xGPU_mod
{
    public partial class FormHelp : Form
    {
        /// <summary>
        /// Set by FormMain before the form is first shown; the page is loaded when it is shown.
        /// </summary>
        public string helpUrl = "";

        public FormHelp()
        {
            InitializeComponent();
        }

        private void FormHelp_Shown(object sender, EventArgs e)
        {
            webBrowserHelp.Navigate(helpUrl);
        }
    }
}
