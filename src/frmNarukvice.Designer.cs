namespace Lanraren
{
    partial class frmNarukvice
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
            this.ttl = new System.Windows.Forms.Label();
            this.txtNar = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // ttl
            // 
            this.ttl.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.ttl.Location = new System.Drawing.Point(12, 100);
            this.ttl.Name = "ttl";
            this.ttl.Size = new System.Drawing.Size(620, 40);
            this.ttl.TabIndex = 0;
            this.ttl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtNar
            // 
            this.txtNar.Location = new System.Drawing.Point(232, 160);
            this.txtNar.Name = "txtNar";
            this.txtNar.ReadOnly = true;
            this.txtNar.Size = new System.Drawing.Size(180, 20);
            this.txtNar.TabIndex = 1;
            // 
            // frmNarukvice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 324);
            this.Controls.Add(this.txtNar);
            this.Controls.Add(this.ttl);
            this.Name = "frmNarukvice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lanraren";
            this.Load += new System.EventHandler(this.frmSticker_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label ttl;
        private System.Windows.Forms.TextBox txtNar;
    }
}
