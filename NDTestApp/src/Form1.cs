/*
 * A Windows Forms test panel drives a Net Detect subsystem through one unmanaged pointer,
 * NetDetectSubsystem, which is set by Initialize and cleared by Uninitialize. Every other button
 * first passes through IsInitialized, then reads fields of the pointed-to structure or passes the
 * pointer to a netDetect.NetDetect call. All results and input errors go to the debug list box
 * rather than to dialogs, so the only order the user must follow is Initialize before anything
 * else.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Security.Permissions;

namespace NDTestApp
{
    public unsafe partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Null means not initialized; the load and unload handlers are the only places that assign
        /// it after construction.
        /// </summary>
        public netDetect.WlanInfo* NetDetectSubsystem;
        ArrayList mAdapterListBoxData;
        private ListBox debugMessageBox;
        private Label label2;
        private Button netDetectButton;
        private Button standbyButton;
        private Label label3;
        private Label label4;
        private TextBox scanRateTextBox;
        private Button loadButton;

        #region Constructor, Destructor
        public Form1()
        {
            try
            {
                InitializeComponent();
                NetDetectSubsystem = null;
            }
            catch
            {
                // Releases the partly built form before the exception is rethrown, since the
                // caller never receives the instance.
                base.Dispose(true);
                throw;
            }
        }

        public ListBox GetDebugMessageBox()
        {
            return debugMessageBox;
        }

        #endregion

        #region Explicit Destructor
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool ManagedDispose)
        {
            // On the managed path, the designer components are disposed first, and the finally
            // block still runs base disposal if that throws.
            if (ManagedDispose == true)
            {
                try
                {
                    //Make sure everything is cleaned up
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            base.Dispose(ManagedDispose);
        }
        #endregion

        private void label2_Click(object sender, EventArgs e)
        {

        }        

        #region Button handlers
        private void loadButton_Click(object sender, EventArgs e)
        {
            // Refusing a second load keeps the existing pointer from being overwritten while it is
            // still loaded.
            if (NetDetectSubsystem != null)
            {
                debugMessageBox.Items.Add("Net Detect subsystem is already initialized");
                return;
            }
            NetDetectSubsystem = netDetect.NetDetect.Load();
            debugMessageBox.Items.Add("Initialized Net Detect subsystem for adapter: " + new string(NetDetectSubsystem->AdapterName));
        }

        private void unloadButton_Click(object sender, EventArgs e)
        {
            if (IsInitialized())
            {
                // The pointer is set to null right after Unload, so later clicks report "Not
                // initialized" instead of using the released structure.
                netDetect.NetDetect.Unload(NetDetectSubsystem);
                NetDetectSubsystem = null;
                debugMessageBox.Items.Add("Net Detect subsystem uninitialized");
            }
        }

        private void netDetectSupportedButton_Click(object sender, EventArgs e)
        {
            if (IsInitialized())
            {
                debugMessageBox.Items.Add("Net Detect supported: " + NetDetectSubsystem->NetDetectSupported);
            }
        }

        private void btnIsWoWLANSupported_Click(object sender, EventArgs e)
        {
            if (IsInitialized())
            {
                debugMessageBox.Items.Add("WoWLAN supported: " + NetDetectSubsystem->WoWLANSupported);
            }
        }

        private void netDetectButton_Click(object sender, EventArgs e)
        {
            uint scanRate, waitPeriod;
            // Short-circuiting sets the order: initialization is checked first, then Scan Rate,
            // then Wait Period. With the defaults "60" and "30", the call receives 60 and 30; a
            // bad Scan Rate stops before Wait Period is read or reported.
            if (!IsInitialized() || !ReadUnsigned(scanRateTextBox, "Scan Rate", out scanRate) || !ReadUnsigned(waitPeriodTextBox, "Wait Period", out waitPeriod))
            {
                return;
            }
            if (netDetect.NetDetect.ConfigNetDetect(NetDetectSubsystem, scanRate, waitPeriod))
            {
                // The logged values are read back from the structure rather than from the text
                // boxes, so the message shows what the call stored.
                debugMessageBox.Items.Add("Net Detect configured: Scan Rate " + NetDetectSubsystem->ScanRate + ", Wait Period " + NetDetectSubsystem->WaitPeriod);
            }
            else
            {
                debugMessageBox.Items.Add("Net Detect config refused: the adapter does not support Net Detect");
            }
        }

        private void clearNetDetectButton_Click(object sender, EventArgs e)
        {
            if (IsInitialized())
            {
                netDetect.NetDetect.ClearNetDetect(NetDetectSubsystem);
                debugMessageBox.Items.Add("Net Detect config cleared");
            }
        }

        private void GetWakeReasonButton_Click(object sender, EventArgs e)
        {
            if (IsInitialized())
            {
                debugMessageBox.Items.Add("Wake reason: " + NetDetectSubsystem->LastWakeReason);
            }
        }

        private void standbyButton_Click(object sender, EventArgs e)
        {
            if (IsInitialized())
            {
                netDetect.NetDetect.Standby(NetDetectSubsystem);
                debugMessageBox.Items.Add("Entered standby and resumed");
            }
        }

        /// <summary>
        /// Says so in the debug messages when the Net Detect subsystem is not initialized.
        /// </summary>
        private bool IsInitialized()
        {
            // Logs the hint as a side effect, and the return value lets callers skip their action.
            if (NetDetectSubsystem == null)
            {
                debugMessageBox.Items.Add("Not initialized: click Initialize first");
            }
            return NetDetectSubsystem != null;
        }

        /// <summary>
        /// Reads an unsigned number from a text box; an empty or non-numeric field is reported by name.
        /// </summary>
        private bool ReadUnsigned(TextBox textBox, string name, out uint value)
        {
            // TryParse rejects empty text, "-1", non-digits and anything above 4294967295; for
            // example, "9999999999" fits the ten-character Scan Rate box but still fails here,
            // leaving value at 0.
            if (!uint.TryParse(textBox.Text, out value))
            {
                debugMessageBox.Items.Add(name + " must be an unsigned number, not '" + textBox.Text + "'");
                return false;
            }
            return true;
        }
        #endregion
    }
}
