using System.Windows.Forms;

namespace MXDDoctor
{
    /// <summary>
    /// The warning shown before the main window can be used. OK goes on, Cancel ends the program.
    /// </summary>
    public partial class WarningForm : Form
    {
        public WarningForm()
        {
            InitializeComponent();
        }
    }
}
