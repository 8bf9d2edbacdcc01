namespace HotExchager_Solver
{
    partial class frmSingleELSALIO
    {
        private System.ComponentModel.IContainer components = null;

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
            this.SuspendLayout();
            // 
            // frmSingleELSALIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 87);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmSingleELSALIO";
            this.Text = "Решение";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSingleELSALIO_FormClosing);
            this.Load += new System.EventHandler(this.frmSingleELSALIO_Load);
            this.ResumeLayout(false);
        }
    }
}
