/*
 * An empty user control; its constructor only runs the designer setup.
 */
using System.Windows.Forms;

namespace Retro.CustomControl
{
    public partial class RetroListBox : UserControl
    {
        public RetroListBox()
        {
            InitializeComponent();
        }
    }
}
