using System;
using System.Collections;
using System.Windows.Forms;
using System.Security.Permissions;

namespace NDTestApp
{
    public unsafe partial class Form1 : System.Windows.Forms.Form
    {
        public netDetect.WlanInfo* NetDetectSubsystem;
        ArrayList mAdapterListBoxData;
        private ListBox debugMessageBox;
        private Label label2;
        private Button netDetectButton;
        private Button standybyButton;
        private Label label3;
        private Label label4;
        private TextBox scanRateTextBox;
        private Button getCapButton;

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
                base.Dispose(true);
                // If InitializeComponent throws, controls already created are released before the
                // exception continues to the caller.
                throw;
            }
        }

        public ListBox GetDebugMessageBox()
        {
            return debugMessageBox;
        }

        #endregion

        #region Explicit Destructor
        /// <summary>
        /// Lets this method handle corrupted-state exceptions, such as access violations, which
        /// .NET 4 otherwise keeps from managed handlers.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool ManagedDispose)
        {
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
                    // The finally block makes sure the base form is disposed even when disposing
                    // the components throws.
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
    }
}
