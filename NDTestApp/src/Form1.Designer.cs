namespace NDTestApp
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.debugMessageBox = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.netDetectButton = new System.Windows.Forms.Button();
            this.standbyButton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.scanRateTextBox = new System.Windows.Forms.TextBox();
            this.loadButton = new System.Windows.Forms.Button();
            this.clearNetDetectButton = new System.Windows.Forms.Button();
            this.unloadButton = new System.Windows.Forms.Button();
            this.netDetectSupportedButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.waitPeriodTextBox = new System.Windows.Forms.TextBox();
            this.GetWakeReasonButton = new System.Windows.Forms.Button();
            this.btnIsWoWLANSupported = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // debugMessageBox
            // 
            this.debugMessageBox.FormattingEnabled = true;
            this.debugMessageBox.Location = new System.Drawing.Point(504, 50);
            this.debugMessageBox.Name = "debugMessageBox";
            this.debugMessageBox.Size = new System.Drawing.Size(415, 173);
            this.debugMessageBox.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(500, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(172, 24);
            this.label2.TabIndex = 4;
            this.label2.Text = "Debug Messages";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // netDetectButton
            // 
            this.netDetectButton.Location = new System.Drawing.Point(15, 139);
            this.netDetectButton.Name = "netDetectButton";
            this.netDetectButton.Size = new System.Drawing.Size(94, 37);
            this.netDetectButton.TabIndex = 5;
            this.netDetectButton.Text = "Config Net Detect";
            this.netDetectButton.UseVisualStyleBackColor = true;
            this.netDetectButton.Click += new System.EventHandler(this.netDetectButton_Click);
            // 
            // standbyButton
            // 
            this.standbyButton.Location = new System.Drawing.Point(613, 262);
            this.standbyButton.Name = "standbyButton";
            this.standbyButton.Size = new System.Drawing.Size(218, 35);
            this.standbyButton.TabIndex = 6;
            this.standbyButton.Text = "Standby";
            this.standbyButton.UseVisualStyleBackColor = true;
            this.standbyButton.Click += new System.EventHandler(this.standbyButton_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(281, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(165, 16);
            this.label3.TabIndex = 7;
            this.label3.Text = "Net Detect Parameters";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(283, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Scan Rate";
            // 
            // scanRateTextBox
            // 
            this.scanRateTextBox.Location = new System.Drawing.Point(370, 43);
            this.scanRateTextBox.MaxLength = 10;
            this.scanRateTextBox.Name = "scanRateTextBox";
            this.scanRateTextBox.Size = new System.Drawing.Size(76, 20);
            this.scanRateTextBox.TabIndex = 9;
            this.scanRateTextBox.Text = "60";
            this.scanRateTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // loadButton
            // 
            this.loadButton.Location = new System.Drawing.Point(15, 17);
            this.loadButton.Name = "loadButton";
            this.loadButton.Size = new System.Drawing.Size(94, 37);
            this.loadButton.TabIndex = 12;
            this.loadButton.Text = "Initialize";
            this.loadButton.UseVisualStyleBackColor = true;
            this.loadButton.Click += new System.EventHandler(this.loadButton_Click);
            // 
            // clearNetDetectButton
            // 
            this.clearNetDetectButton.Location = new System.Drawing.Point(15, 200);
            this.clearNetDetectButton.Name = "clearNetDetectButton";
            this.clearNetDetectButton.Size = new System.Drawing.Size(94, 37);
            this.clearNetDetectButton.TabIndex = 13;
            this.clearNetDetectButton.Text = "Clear Net Detect Config";
            this.clearNetDetectButton.UseVisualStyleBackColor = true;
            this.clearNetDetectButton.Click += new System.EventHandler(this.clearNetDetectButton_Click);
            // 
            // unloadButton
            // 
            this.unloadButton.Location = new System.Drawing.Point(146, 17);
            this.unloadButton.Name = "unloadButton";
            this.unloadButton.Size = new System.Drawing.Size(94, 37);
            this.unloadButton.TabIndex = 14;
            this.unloadButton.Text = "Uninitialize";
            this.unloadButton.UseVisualStyleBackColor = true;
            this.unloadButton.Click += new System.EventHandler(this.unloadButton_Click);
            // 
            // netDetectSupportedButton
            // 
            this.netDetectSupportedButton.Location = new System.Drawing.Point(15, 78);
            this.netDetectSupportedButton.Name = "netDetectSupportedButton";
            this.netDetectSupportedButton.Size = new System.Drawing.Size(94, 37);
            this.netDetectSupportedButton.TabIndex = 15;
            this.netDetectSupportedButton.Text = "Is Net Detect Supported";
            this.netDetectSupportedButton.UseVisualStyleBackColor = true;
            this.netDetectSupportedButton.Click += new System.EventHandler(this.netDetectSupportedButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(283, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Wait Period";
            // 
            // waitPeriodTextBox
            // 
            this.waitPeriodTextBox.Location = new System.Drawing.Point(370, 72);
            this.waitPeriodTextBox.Name = "waitPeriodTextBox";
            this.waitPeriodTextBox.Size = new System.Drawing.Size(76, 20);
            this.waitPeriodTextBox.TabIndex = 19;
            this.waitPeriodTextBox.Text = "30";
            this.waitPeriodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GetWakeReasonButton
            // 
            this.GetWakeReasonButton.Location = new System.Drawing.Point(15, 261);
            this.GetWakeReasonButton.Name = "GetWakeReasonButton";
            this.GetWakeReasonButton.Size = new System.Drawing.Size(94, 35);
            this.GetWakeReasonButton.TabIndex = 22;
            this.GetWakeReasonButton.Text = "Get Wake Reason";
            this.GetWakeReasonButton.UseVisualStyleBackColor = true;
            this.GetWakeReasonButton.Click += new System.EventHandler(this.GetWakeReasonButton_Click);
            // 
            // btnIsWoWLANSupported
            // 
            this.btnIsWoWLANSupported.Location = new System.Drawing.Point(146, 259);
            this.btnIsWoWLANSupported.Name = "btnIsWoWLANSupported";
            this.btnIsWoWLANSupported.Size = new System.Drawing.Size(94, 37);
            this.btnIsWoWLANSupported.TabIndex = 23;
            this.btnIsWoWLANSupported.Text = "Is WoWLAN Supported";
            this.btnIsWoWLANSupported.UseVisualStyleBackColor = true;
            this.btnIsWoWLANSupported.Click += new System.EventHandler(this.btnIsWoWLANSupported_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(949, 313);
            this.Controls.Add(this.btnIsWoWLANSupported);
            this.Controls.Add(this.GetWakeReasonButton);
            this.Controls.Add(this.waitPeriodTextBox);
            this.Controls.Add(this.netDetectSupportedButton);
            this.Controls.Add(this.unloadButton);
            this.Controls.Add(this.clearNetDetectButton);
            this.Controls.Add(this.loadButton);
            this.Controls.Add(this.scanRateTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.standbyButton);
            this.Controls.Add(this.netDetectButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.debugMessageBox);
            this.Name = "Form1";
            this.Text = "AOAC ND Test Application";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button clearNetDetectButton;
        private System.Windows.Forms.Button unloadButton;
        private System.Windows.Forms.Button netDetectSupportedButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox waitPeriodTextBox;
        private System.Windows.Forms.Button GetWakeReasonButton;
        private System.Windows.Forms.Button btnIsWoWLANSupported;
    }
}
