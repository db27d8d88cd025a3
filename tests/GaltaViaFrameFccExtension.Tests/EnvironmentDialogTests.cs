/*
 * Shows a DTM message box through EnvironmentGui.ShowDialog on its own STA thread. A WinForms
 * timer on that same thread waits for the box to appear. It then reads the icon from the private
 * icon_image field of Mono's box and clicks the focused button, as pressing Enter would. Show
 * returns the dialog result and the icon it captured. The tests use them to check that the error
 * and warning types map to the system icons, and that the requested default button is the one
 * answered.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GaltaVia.FrameFccExtension.Impl;
using Xunit;
using DTMDialog = OEMFDTContainer.Runtime.Callbacks.DTMDialog;

namespace GaltaViaFrameFccExtension.Tests
{
    /// <summary>
    /// A DTM's message box through the environment (needs X: xvfb-run). The box is answered as a
    /// user who presses Enter does: with the button that has the focus.
    /// </summary>
    public class EnvironmentDialogTests
    {
        // Shows the box on a UI thread, notes the icon Mono's box draws, presses its focused button.
        private static DTMDialog.ResultMessageEnum Show(DTMDialog.MessageButtonsEnum buttons, DTMDialog.MessageTypeEnum icon,
            DTMDialog.DefaultMessageButtonsEnum defaultButton, out Icon shown)
        {
            // Stays rmNone if ShowDialog never returns.
            var result = DTMDialog.ResultMessageEnum.rmNone;
            Icon seen = null;
            // The timer is created on the UI thread, so its Tick runs inside the modal loop of
            // ShowDialog on that thread.
            var ui = new Thread(() =>
            {
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    timer.Tick += (sender, e) =>
                    {
                        // The newest open form is taken as the box; while it is missing or not yet
                        // visible, the tick returns and tries again 200 ms later.
                        Form box = Application.OpenForms.Cast<Form>().LastOrDefault();
                        if (box == null || !box.Visible) return;
                        // The timer is stopped before the click, so a later tick cannot press a
                        // button a second time.
                        timer.Stop();
                        // icon_image is private to Mono's box, so it is read through reflection.
                        seen = (Icon)box.GetType().GetField("icon_image", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                        (box.ActiveControl as Button ?? box.Controls.OfType<Button>().First()).PerformClick();
                    };
                    timer.Start();
                    result = new EnvironmentGui(null).ShowDialog("dtm", "text", "caption", buttons, icon, defaultButton, null, null);
                }
            });
            // WinForms dialogs need a single-threaded apartment.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // The 30 s limit makes a box that never closes fail the test instead of hanging it.
            Assert.True(ui.Join(30000));
            // seen is only read after Join, when the UI thread's write to it is complete.
            shown = seen;
            return result;
        }

        [Fact]
        public void ErrorAndWarningGetTheirOwnIcons()
        {
            Icon shown;
            Show(DTMDialog.MessageButtonsEnum.btOk, DTMDialog.MessageTypeEnum.mtErrorIcon, DTMDialog.DefaultMessageButtonsEnum.dmbButton1, out shown);
            // Assert.Same needs the very SystemIcons instance, not just an equal icon.
            Assert.Same(SystemIcons.Error, shown);
            Show(DTMDialog.MessageButtonsEnum.btOk, DTMDialog.MessageTypeEnum.mtWarningIcon, DTMDialog.DefaultMessageButtonsEnum.dmbButton1, out shown);
            Assert.Same(SystemIcons.Warning, shown);
        }

        [Fact]
        public void EnterTakesTheRequestedDefaultButton()
        {
            Icon shown;
            // The result must match the default button asked for, once with Ignore and once with
            // Retry.
            Assert.Equal(DTMDialog.ResultMessageEnum.rmIgnore, Show(DTMDialog.MessageButtonsEnum.btAbortRetryIgnore,
                DTMDialog.MessageTypeEnum.mtQuestionIcon, DTMDialog.DefaultMessageButtonsEnum.dmbIgnore, out shown));
            Assert.Equal(DTMDialog.ResultMessageEnum.rmRetry, Show(DTMDialog.MessageButtonsEnum.btAbortRetryIgnore,
                DTMDialog.MessageTypeEnum.mtQuestionIcon, DTMDialog.DefaultMessageButtonsEnum.dmbRetry, out shown));
        }
    }
}
