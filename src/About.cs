using System.Reflection;
using System.Windows.Forms;

namespace ServCheck
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            // The name and version that the build file gives this assembly.
            AssemblyName assembly = typeof(About).Assembly.GetName();
            lblName.Text = assembly.Name;
            lblVersion.Text = "Version " + assembly.Version;
        }
    }
}
