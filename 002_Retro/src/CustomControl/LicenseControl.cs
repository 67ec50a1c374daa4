// SKELETON: compile-only placeholder (issue "Licence library stand-in, the licence key control").
using System.Windows.Forms;

namespace Retro.CustomControl
{
    public class LicenseControl : UserControl
    {
        public string LicenseKey { get; set; }
    }
}
