using System.Windows.Forms;

namespace VSToolboxEx
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
    }
}
