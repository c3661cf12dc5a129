/*
 * Shows a text box, a Search Company button and a list box, all built by InitializeComponent.
 */
using System.Windows.Forms;

namespace SELVAZO.CORE
{
    public partial class UserControl1 : UserControl
    {
        public UserControl1()
        {
            InitializeComponent();
        }
    }
}
