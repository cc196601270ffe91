namespace PCBMaker
{
    partial class frmInternetSearchSettings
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
            this.txtInternetSearchSettings = new System.Windows.Forms.TextBox();
            this.btnCancelInternetSearchSettings = new System.Windows.Forms.Button();
            this.btnSaveInternetSearchSettings = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtInternetSearchSettings
            // 
            this.txtInternetSearchSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInternetSearchSettings.Location = new System.Drawing.Point(7, 3);
            this.txtInternetSearchSettings.Multiline = true;
            this.txtInternetSearchSettings.Name = "txtInternetSearchSettings";
            this.txtInternetSearchSettings.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInternetSearchSettings.Size = new System.Drawing.Size(1659, 728);
            this.txtInternetSearchSettings.TabIndex = 11;
            // 
            // btnCancelInternetSearchSettings
            // 
            this.btnCancelInternetSearchSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelInternetSearchSettings.Location = new System.Drawing.Point(926, 744);
            this.btnCancelInternetSearchSettings.Name = "btnCancelInternetSearchSettings";
            this.btnCancelInternetSearchSettings.Size = new System.Drawing.Size(106, 35);
            this.btnCancelInternetSearchSettings.TabIndex = 12;
            this.btnCancelInternetSearchSettings.Text = "Cancel";
            this.btnCancelInternetSearchSettings.UseVisualStyleBackColor = true;
            this.btnCancelInternetSearchSettings.Click += new System.EventHandler(this.btnCancelInternetSearchSettings_Click);
            // 
            // btnSaveInternetSearchSettings
            // 
            this.btnSaveInternetSearchSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveInternetSearchSettings.Location = new System.Drawing.Point(804, 743);
            this.btnSaveInternetSearchSettings.Name = "btnSaveInternetSearchSettings";
            this.btnSaveInternetSearchSettings.Size = new System.Drawing.Size(119, 35);
            this.btnSaveInternetSearchSettings.TabIndex = 13;
            this.btnSaveInternetSearchSettings.Text = "Save";
            this.btnSaveInternetSearchSettings.UseVisualStyleBackColor = true;
            this.btnSaveInternetSearchSettings.Click += new System.EventHandler(this.btnSaveInternetSearchSettings_Click);
            // 
            // frmInternetSearchSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1678, 798);
            this.Controls.Add(this.btnCancelInternetSearchSettings);
            this.Controls.Add(this.btnSaveInternetSearchSettings);
            this.Controls.Add(this.txtInternetSearchSettings);
            this.Name = "frmInternetSearchSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Internet Search Settings";
            this.Load += new System.EventHandler(this.frmInternetSearchSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtInternetSearchSettings;
        private System.Windows.Forms.Button btnCancelInternetSearchSettings;
        private System.Windows.Forms.Button btnSaveInternetSearchSettings;
    }
}
