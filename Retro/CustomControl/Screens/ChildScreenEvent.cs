/*
 * Callback signatures that child screens use to report back, some of them carrying a DialogResult.
 */
using System.Windows.Forms;
using tsugiAudioExporter;

namespace Retro.CustomControl.Screens
{
    public delegate void ExporterScreeenReturnEventHandler(DialogResult result);
    public delegate void SettingScreenReturnEventHandler();
    public delegate void CreditScreenRetrunEventHandler();
    /// <summary>
    /// This one also carries the Options chosen along with the result.
    /// </summary>
    public delegate void ChildExporterButtonEventHandler(DialogResult result , Options options);
}
