namespace Lanraren
{
    partial class PreglrdPopisFaktura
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreglrdPopisFaktura));
            this.btnOdustani = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.btnPregled = new System.Windows.Forms.Button();
            this.dtOd = new System.Windows.Forms.DateTimePicker();
            this.dtDo = new System.Windows.Forms.DateTimePicker();
            this.lblOd = new System.Windows.Forms.Label();
            this.lblDo = new System.Windows.Forms.Label();
            this.lblBlagajna = new System.Windows.Forms.Label();
            this.txtBlag = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOdustani
            // 
            this.btnOdustani.Location = new System.Drawing.Point(7, 257);
            this.btnOdustani.Name = "btnOdustani";
            this.btnOdustani.Size = new System.Drawing.Size(75, 23);
            this.btnOdustani.TabIndex = 12;
            this.btnOdustani.Text = "Odustani";
            this.btnOdustani.UseVisualStyleBackColor = true;
            this.btnOdustani.Click += new System.EventHandler(this.btnOdustani_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listBox1);
            this.groupBox1.Location = new System.Drawing.Point(1, 57);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(505, 195);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Document info";
            // 
            // listBox1
            // 
            this.listBox1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 19;
            this.listBox1.Location = new System.Drawing.Point(6, 15);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(492, 175);
            this.listBox1.TabIndex = 11;
            this.listBox1.DoubleClick += new System.EventHandler(this.listBox1_DoubleClick);
            // 
            // btnPregled
            // 
            this.btnPregled.Location = new System.Drawing.Point(431, 257);
            this.btnPregled.Name = "btnPregled";
            this.btnPregled.Size = new System.Drawing.Size(75, 23);
            this.btnPregled.TabIndex = 14;
            this.btnPregled.Text = "Pregled";
            this.btnPregled.UseVisualStyleBackColor = true;
            this.btnPregled.Click += new System.EventHandler(this.btnPregled_Click);
            // 
            // dtOd
            // 
            this.dtOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtOd.Location = new System.Drawing.Point(330, 5);
            this.dtOd.Name = "dtOd";
            this.dtOd.Size = new System.Drawing.Size(103, 20);
            this.dtOd.TabIndex = 15;
            // 
            // dtDo
            // 
            this.dtDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDo.Location = new System.Drawing.Point(330, 31);
            this.dtDo.Name = "dtDo";
            this.dtDo.Size = new System.Drawing.Size(103, 20);
            this.dtDo.TabIndex = 16;
            // 
            // lblOd
            // 
            this.lblOd.AutoSize = true;
            this.lblOd.Location = new System.Drawing.Point(435, 11);
            this.lblOd.Name = "lblOd";
            this.lblOd.Size = new System.Drawing.Size(53, 13);
            this.lblOd.TabIndex = 17;
            this.lblOd.Text = "Datum od";
            // 
            // lblDo
            // 
            this.lblDo.AutoSize = true;
            this.lblDo.Location = new System.Drawing.Point(435, 37);
            this.lblDo.Name = "lblDo";
            this.lblDo.Size = new System.Drawing.Size(53, 13);
            this.lblDo.TabIndex = 18;
            this.lblDo.Text = "Datum do";
            // 
            // lblBlagajna
            // 
            this.lblBlagajna.AutoSize = true;
            this.lblBlagajna.Location = new System.Drawing.Point(9, 11);
            this.lblBlagajna.Name = "lblBlagajna";
            this.lblBlagajna.Size = new System.Drawing.Size(102, 13);
            this.lblBlagajna.TabIndex = 19;
            this.lblBlagajna.Text = "MKD izlazne fakture";
            // 
            // txtBlag
            // 
            this.txtBlag.Location = new System.Drawing.Point(114, 8);
            this.txtBlag.MaxLength = 10;
            this.txtBlag.Name = "txtBlag";
            this.txtBlag.ReadOnly = true;
            this.txtBlag.Size = new System.Drawing.Size(74, 20);
            this.txtBlag.TabIndex = 20;
            this.txtBlag.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // PreglrdPopisFaktura
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(511, 286);
            this.Controls.Add(this.txtBlag);
            this.Controls.Add(this.lblBlagajna);
            this.Controls.Add(this.lblDo);
            this.Controls.Add(this.lblOd);
            this.Controls.Add(this.dtDo);
            this.Controls.Add(this.dtOd);
            this.Controls.Add(this.btnPregled);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOdustani);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreglrdPopisFaktura";
            this.Text = "Popis faktura za period";
            this.Load += new System.EventHandler(this.PrintingForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOdustani;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnPregled;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.DateTimePicker dtOd;
        private System.Windows.Forms.DateTimePicker dtDo;
        private System.Windows.Forms.Label lblOd;
        private System.Windows.Forms.Label lblDo;
        private System.Windows.Forms.Label lblBlagajna;
        private System.Windows.Forms.TextBox txtBlag;
    }
}
