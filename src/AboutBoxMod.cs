using System.Windows.Forms;

namespace _6xGPU_mod
{
    public partial class AboutBoxMod : Form
    {
        public AboutBoxMod()
        {
            InitializeComponent();
            // Both come from the assembly attributes set in the project file.
            labelProductName.Text = Application.ProductName;
            labelVersion.Text = "Version " + Application.ProductVersion;
        }
    }
}
