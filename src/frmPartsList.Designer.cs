namespace PCBMaker
{
    partial class frmPartsList
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtPartsList;
        private System.Windows.Forms.Button btnSavePartsList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtPartsList = new System.Windows.Forms.TextBox();
            this.btnSavePartsList = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtPartsList
            // 
            this.txtPartsList.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPartsList.Location = new System.Drawing.Point(12, 12);
            this.txtPartsList.Name = "txtPartsList";
            this.txtPartsList.Multiline = true;
            this.txtPartsList.ReadOnly = true;
            this.txtPartsList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPartsList.Size = new System.Drawing.Size(676, 500);
            this.txtPartsList.TabIndex = 0;
            // 
            // btnSavePartsList
            // 
            this.btnSavePartsList.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSavePartsList.Location = new System.Drawing.Point(511, 530);
            this.btnSavePartsList.Name = "btnSavePartsList";
            this.btnSavePartsList.Size = new System.Drawing.Size(177, 44);
            this.btnSavePartsList.TabIndex = 1;
            this.btnSavePartsList.Text = "Save Parts List";
            this.btnSavePartsList.UseVisualStyleBackColor = true;
            this.btnSavePartsList.Click += new System.EventHandler(this.btnSavePartsList_Click);
            // 
            // frmPartsList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 600);
            this.Controls.Add(this.txtPartsList);
            this.Controls.Add(this.btnSavePartsList);
            this.Name = "frmPartsList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Parts List";
            this.Load += new System.EventHandler(this.frmPartsList_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
