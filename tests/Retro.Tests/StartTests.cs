using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Retro.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Program.Main as users start it: the splash, the main window, the start-up animation and
        /// the licence check, which with no licence server ends at its error dialog. After OK the
        /// main form closes and Main returns.
        /// </summary>
        [Fact]
        public void StartEndsAtTheLicenceRefusal()
        {
            Ui.Run(Ui.ReloadFonts);
            var shown = Ui.Run(() => Ui.Answering(() =>
                typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null)));

            string refusal = Assert.Single(shown);
            Assert.True(refusal.Contains(GUI.RetroStrings.Licensing_CouldNotConnect) || refusal.Contains(GUI.RetroStrings.Licensing_KillSwitch), refusal);
            Assert.Empty(Application.OpenForms.Cast<Form>());
        }
    }
}
