namespace TTOutlookAddin
{
    partial class DALRINORSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DALRINORSettings));
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnOk = new System.Windows.Forms.Button();
            this.m_grpOpen = new System.Windows.Forms.GroupBox();
            this.m_radAutoLogin = new System.Windows.Forms.RadioButton();
            this.m_radNothing = new System.Windows.Forms.RadioButton();
            this.m_grpOpen.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(217, 100);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 0;
            this.m_btnCancel.Text = "Ca&ncel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOk.Location = new System.Drawing.Point(136, 100);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(75, 23);
            this.m_btnOk.TabIndex = 1;
            this.m_btnOk.Text = "&OK";
            this.m_btnOk.UseVisualStyleBackColor = true;
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // m_grpOpen
            // 
            this.m_grpOpen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grpOpen.Controls.Add(this.m_radAutoLogin);
            this.m_grpOpen.Controls.Add(this.m_radNothing);
            this.m_grpOpen.Location = new System.Drawing.Point(13, 13);
            this.m_grpOpen.Name = "m_grpOpen";
            this.m_grpOpen.Size = new System.Drawing.Size(287, 75);
            this.m_grpOpen.TabIndex = 2;
            this.m_grpOpen.TabStop = false;
            this.m_grpOpen.Text = "When Outlook Opens";
            // 
            // m_radAutoLogin
            // 
            this.m_radAutoLogin.AutoSize = true;
            this.m_radAutoLogin.Location = new System.Drawing.Point(6, 43);
            this.m_radAutoLogin.Name = "m_radAutoLogin";
            this.m_radAutoLogin.Size = new System.Drawing.Size(133, 17);
            this.m_radAutoLogin.TabIndex = 1;
            this.m_radAutoLogin.TabStop = true;
            this.m_radAutoLogin.Text = "Connect to %TTPRD%";
            this.m_radAutoLogin.UseVisualStyleBackColor = true;
            // 
            // m_radNothing
            // 
            this.m_radNothing.AutoSize = true;
            this.m_radNothing.Location = new System.Drawing.Point(7, 20);
            this.m_radNothing.Name = "m_radNothing";
            this.m_radNothing.Size = new System.Drawing.Size(77, 17);
            this.m_radNothing.TabIndex = 0;
            this.m_radNothing.TabStop = true;
            this.m_radNothing.Text = "Do nothing";
            this.m_radNothing.UseVisualStyleBackColor = true;
            // 
            // DALRINORSettings
            // 
            this.AcceptButton = this.m_btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(312, 143);
            this.Controls.Add(this.m_grpOpen);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.m_btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(306, 168);
            this.Name = "DALRINORSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "%TTPRD% Outlook Add-in Settings";
            this.m_grpOpen.ResumeLayout(false);
            this.m_grpOpen.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.Button m_btnOk;
        private System.Windows.Forms.GroupBox m_grpOpen;
        private System.Windows.Forms.RadioButton m_radAutoLogin;
        private System.Windows.Forms.RadioButton m_radNothing;
    }
}
