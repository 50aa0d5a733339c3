/*
 * A fixed dialog holding a single progress bar, laid out by InitializeComponent.
 */
using System.Windows.Forms;

namespace VSToolboxEx
{
    public partial class InstallProgressForm : Form
    {
        public InstallProgressForm()
        {
            InitializeComponent();
        }
    }
}
