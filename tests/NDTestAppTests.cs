/*
 * Tests the Net Detect test window by showing Form1, clicking its buttons by control name and
 * taking the last line of its debug message list as each click's result. The tests read and write
 * through Form1's NetDetectSubsystem pointer to check the adapter state and to switch adapter
 * capabilities off between clicks. Initialized gives a form whose subsystem is already loaded. The
 * Main test instead runs the assembly's entry point and inspects the window from an
 * Application.Idle handler.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NDTestApp;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Drives Form1 through its buttons, shown under Xvfb, and reads its Debug Messages list.
    /// </summary>
    public unsafe class NDTestAppTests
    {
        /// <summary>
        /// PerformClick raises Click only for a button that can be selected, which needs a visible
        /// form, so the form is shown first.
        /// </summary>
        private static Form1 Start()
        {
            var form = new Form1();
            form.Show();
            return form;
        }

        /// <summary>
        /// Controls[name] finds only direct children of the form. The method expects every click to
        /// add a message: with an empty list the index is -1 and the read throws.
        /// </summary>
        private static string Click(Form1 form, string buttonName)
        {
            ((Button)form.Controls[buttonName]).PerformClick();
            var messages = form.GetDebugMessageBox().Items;
            return (string)messages[messages.Count - 1];
        }

        private static Form1 Initialized()
        {
            var form = Start();
            Click(form, "loadButton");
            return form;
        }

        [Fact]
        public void MainOpensTheWindowWithItsControls()
        {
            string[] texts = null;
            string title = null;
            EventHandler idle = null;
            // Application.Run blocks until its form closes, so the checks run in the first Idle
            // event after the window appears. The handler unhooks itself first so that it runs
            // only once, and closing the form ends Run so that Invoke returns.
            idle = (sender, e) =>
            {
                Application.Idle -= idle;
                var form = (Form1)Application.OpenForms[0];
                title = form.Text;
                texts = form.Controls.Cast<Control>().Select(c => c.Text).ToArray();
                form.Close();
            };
            Application.Idle += idle;
            // The entry point is Main, which is static and takes no parameters, so both the target
            // and the arguments are null.
            typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
            Assert.Equal("AOAC ND Test Application", title);
            Assert.Contains("Debug Messages", texts);
            Assert.Contains("Initialize", texts);
            Assert.Contains("Get Wake Reason", texts);
            Assert.Contains("Standby", texts);
            // These are the starting texts of the two number fields; the config test below also
            // relies on the wait period starting at 30.
            Assert.Contains("60", texts);
            Assert.Contains("30", texts);
        }

        [Fact]
        public void InitializeLoadsOnceAndUninitializeUnloads()
        {
            using (var form = Start())
            {
                Assert.Contains("Initialized Net Detect subsystem for adapter: Wireless", Click(form, "loadButton"));
                var subsystem = form.NetDetectSubsystem;
                Assert.True(subsystem != null);
                // A second Initialize must keep the same pointer rather than load again.
                Assert.Equal("Net Detect subsystem is already initialized", Click(form, "loadButton"));
                Assert.True(form.NetDetectSubsystem == subsystem);
                Assert.Equal("Net Detect subsystem uninitialized", Click(form, "unloadButton"));
                Assert.True(form.NetDetectSubsystem == null);
            }
        }

        [Fact]
        public void EveryButtonButInitializeNeedsTheSubsystem()
        {
            using (var form = Start())
            {
                foreach (var name in new[] { "unloadButton", "netDetectSupportedButton", "btnIsWoWLANSupported", "netDetectButton", "clearNetDetectButton", "GetWakeReasonButton", "standbyButton" })
                {
                    // Each button reports the same message before Initialize, and none of them
                    // loads the subsystem.
                    Assert.Equal("Not initialized: click Initialize first", Click(form, name));
                }
                Assert.True(form.NetDetectSubsystem == null);
            }
        }

        [Fact]
        public void SupportButtonsReportTheAdapter()
        {
            using (var form = Initialized())
            {
                Assert.Equal("Net Detect supported: True", Click(form, "netDetectSupportedButton"));
                Assert.Equal("WoWLAN supported: True", Click(form, "btnIsWoWLANSupported"));
                // This writes into the WlanInfo the form holds, so the next click reads the
                // changed flag.
                form.NetDetectSubsystem->WoWLANSupported = false;
                Assert.Equal("WoWLAN supported: False", Click(form, "btnIsWoWLANSupported"));
            }
        }

        [Fact]
        public void ConfigArmsNetDetectAndClearDisarmsIt()
        {
            using (var form = Initialized())
            {
                form.Controls["scanRateTextBox"].Text = "120";
                // Only the scan rate was changed, so the wait period stays at its starting 30.
                Assert.Equal("Net Detect configured: Scan Rate 120, Wait Period 30", Click(form, "netDetectButton"));
                Assert.True(form.NetDetectSubsystem->NetDetectEnabled);
                Assert.Equal("Net Detect config cleared", Click(form, "clearNetDetectButton"));
                Assert.False(form.NetDetectSubsystem->NetDetectEnabled);
            }
        }

        [Fact]
        public void ConfigRejectsBadFieldsAndAnAdapterWithoutNetDetect()
        {
            using (var form = Initialized())
            {
                form.Controls["scanRateTextBox"].Text = "";
                // The message quotes the raw field text, which here is empty.
                Assert.Equal("Scan Rate must be an unsigned number, not ''", Click(form, "netDetectButton"));
                form.Controls["scanRateTextBox"].Text = "60";
                form.Controls["waitPeriodTextBox"].Text = "-5";
                Assert.Equal("Wait Period must be an unsigned number, not '-5'", Click(form, "netDetectButton"));
                // Neither rejected field armed Net Detect.
                Assert.False(form.NetDetectSubsystem->NetDetectEnabled);

                form.Controls["waitPeriodTextBox"].Text = "30";
                // With support cleared, ConfigNetDetect returns false and the form reports that it
                // refused.
                form.NetDetectSubsystem->NetDetectSupported = false;
                Assert.Equal("Net Detect config refused: the adapter does not support Net Detect", Click(form, "netDetectButton"));
                Assert.False(form.NetDetectSubsystem->NetDetectEnabled);
            }
        }

        [Fact]
        public void WakeReasonIsTheSourceArmedAtStandby()
        {
            using (var form = Initialized())
            {
                // Standby returns at once and records NetDetect as the wake reason only if Net
                // Detect is armed, so with nothing armed the reason is None.
                Assert.Equal("Entered standby and resumed", Click(form, "standbyButton"));
                Assert.Equal("Wake reason: None", Click(form, "GetWakeReasonButton"));
                // Clicking with the starting field values arms Net Detect, so the next standby
                // records NetDetect.
                Click(form, "netDetectButton");
                Click(form, "standbyButton");
                Assert.Equal("Wake reason: NetDetect", Click(form, "GetWakeReasonButton"));
            }
        }
    }
}
