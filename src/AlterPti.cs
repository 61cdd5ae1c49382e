/*
 * Makes sure the three automatic-invoicing tables (pti_barcod, pti_stavke, pti_stavke_arhiva)
 * exist in the database and logs each step in a text box. On load the form starts a timer, and the
 * first tick runs the check-and-create sequence once. Table checks and creation go through
 * AutoInvoiceData. If a table cannot be created, the sequence stops and shows the exit and retry
 * buttons. If all three tables exist, the application restarts itself.
 */
using System;
using System.Data.SqlClient;

using System.Drawing;
using System.Windows.Forms;

namespace Lanraren
{
    public class AlterPti : Form
    {
        /// <summary>
        /// Owns the timer (created with this container), so Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox2;
        private TextBox txtProces;
        private Button btnIzlaz;
        private System.Windows.Forms.Timer timer1;
        private Label lblMsg;
        private Button btnPonovi;

        public AlterPti()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts the timer so the sequence runs on its first tick, after the form has been shown,
        /// rather than inside Load.
        /// </summary>
        void AlterFakt_Load(object sender, EventArgs e)
        {
            lblMsg.Text = "Molim vas pričekajte..";
            txtProces.Text = "";
            timer1.Enabled = true;
        }//eof metho

        //===================================
        private void btnIzlaz_Click(object sender, EventArgs e)
        {
            // Environment.Exit ends the whole process with exit code 0, not just this form.
            Environment.Exit(0);
            Close();
        }



        //============================================================
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is switched off first so each load runs the sequence once; after that it
            // runs again only through btnPonovi.
            timer1.Enabled = false;
            PokreniAlterPti();
           
        }
        //================

        private void btnPonovi_Click(object sender, EventArgs e)
        {
            // Reruns the whole sequence. Tables that already exist are only reported, so a retry
            // creates just the ones still missing.
            PokreniAlterPti();
        }//eof btn

        //===================================
        private void PokreniAlterPti()
        {
            // The buttons stay hidden while the work runs and come back only on failure. The form
            // has no control box, so on failure these buttons are the only way out.
            btnIzlaz.Hide();
            btnPonovi.Hide();

            lblMsg.Text = "Molim vas pričekajte..";
            // The work runs on the UI thread, so the label must be repainted now; otherwise it
            // would not show until the method returns.
            lblMsg.Refresh();
            txtProces.Clear();//oisti dnevnik

            AppenMsgLine("BEGIN ALTERS..");

            //===================================
            AppenMsgLine("Check if data table exist dbo.pti_barcod..");

            // Each table goes through check, create if missing, then check again. A failed recheck
            // returns before any later table is checked.
            if (AutoInvoiceData.DataTableExist("dbo", "pti_barcod") == true)
            {
                AppenMsgLine("Data table dbo.pti_barcod exist ok..");
            }
            else
            {
                //create new table
                AppenMsgLine("Going to create data table dbo.pti_barcod..");

                AutoInvoiceData.AddNewTablePtiBarcod();

                //check if new created ok
                if (AutoInvoiceData.DataTableExist("dbo", "pti_barcod") == true)
                {
                    AppenMsgLine("Data table dbo.pti_barcod created ok..");
                }
                else
                {
                    AppenMsgLine("ERROR DATA TABLE dbo.pti_barcod NOT CREATED ?");
                    btnIzlaz.Show();
                    btnPonovi.Show();
                    return;
                }
            }

            //===================================
            AppenMsgLine("Check if data table exist dbo.pti_stavke..");

            if (AutoInvoiceData.DataTableExist("dbo", "pti_stavke") == true)
            {
                AppenMsgLine("Data table dbo.pti_stavke exist ok..");
            }
            else
            {
                //create new table
                AppenMsgLine("Going to create data table dbo.pti_stavke..");

                AutoInvoiceData.AddNewTablePtiStavke();

                //check if new created ok
                if (AutoInvoiceData.DataTableExist("dbo", "pti_stavke") == true)
                {
                    AppenMsgLine("Data table dbo.pti_stavke created ok..");
                }
                else
                {
                    AppenMsgLine("ERROR DATA TABLE dbo.pti_stavke NOT CREATED ?");
                    btnIzlaz.Show();
                    btnPonovi.Show();
                    return;
                }
            }
            //===================================
            AppenMsgLine("Check if data table exist dbo.pti_stavke_arhiva..");

            if (AutoInvoiceData.DataTableExist("dbo", "pti_stavke_arhiva") == true)
            {
                AppenMsgLine("Data table dbo.pti_stavke_arhiva exist ok..");
            }
            else
            {
                //create new table
                AppenMsgLine("Going to create data table dbo.pti_stavke_arhiva..");

                AutoInvoiceData.AddNewTablePtiStavkeArhiva();

                //check if new created ok
                if (AutoInvoiceData.DataTableExist("dbo", "pti_stavke_arhiva") == true)
                {
                    AppenMsgLine("Data table dbo.pti_stavke_arhiva created ok..");
                }
                else
                {
                    AppenMsgLine("ERROR DATA TABLE dbo.pti_stavke_arhiva NOT CREATED ?");
                    btnIzlaz.Show();
                    btnPonovi.Show();
                    return;
                }
            }


            //======================
            System.Threading.Thread.Sleep(2000);
            // Reached only when all three tables exist. The 2-second pause leaves the log readable
            // before the restart.
            CommonUtils.RestartAppItself("Restart App after all tables created");
            Close();

        }//eof metho PokreniAlterPti

        //=======================================================================
        private void AppenMsgLine(string sText)
        {
            // Adding NewLine keeps each message on its own line in the multiline box.
            txtProces.AppendText(sText + Environment.NewLine);
            ScrollTb.ScrollToBottom(txtProces);
            txtProces.Refresh();
            // Each logged line adds 200 ms. When all tables already exist, seven lines are logged,
            // about 1.4 s before the 2 s pause.
            System.Threading.Thread.Sleep(200);
        }

        //=======================================================================
        #region WinForm
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtProces = new System.Windows.Forms.TextBox();
            this.btnIzlaz = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnPonovi = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtProces);
            this.groupBox2.Location = new System.Drawing.Point(2, -3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(848, 431);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Trenutni proces izvođenja altera ";
            // 
            // txtProces
            // 
            this.txtProces.Location = new System.Drawing.Point(6, 14);
            this.txtProces.Multiline = true;
            this.txtProces.Name = "txtProces";
            this.txtProces.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtProces.Size = new System.Drawing.Size(836, 411);
            this.txtProces.TabIndex = 0;
            this.txtProces.WordWrap = false;
            // 
            // btnIzlaz
            // 
            this.btnIzlaz.Location = new System.Drawing.Point(708, 436);
            this.btnIzlaz.Name = "btnIzlaz";
            this.btnIzlaz.Size = new System.Drawing.Size(142, 23);
            this.btnIzlaz.TabIndex = 6;
            this.btnIzlaz.Text = "Odustani od altera";
            this.btnIzlaz.UseVisualStyleBackColor = true;
            this.btnIzlaz.Click += new System.EventHandler(this.btnIzlaz_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblMsg
            // 
            this.lblMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblMsg.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblMsg.Location = new System.Drawing.Point(150, 432);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(552, 28);
            this.lblMsg.TabIndex = 8;
            this.lblMsg.Text = "..";
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPonovi
            // 
            this.btnPonovi.Location = new System.Drawing.Point(2, 436);
            this.btnPonovi.Name = "btnPonovi";
            this.btnPonovi.Size = new System.Drawing.Size(142, 23);
            this.btnPonovi.TabIndex = 7;
            this.btnPonovi.Text = "Pokreni alter ponovo";
            this.btnPonovi.UseVisualStyleBackColor = true;
            this.btnPonovi.Click += new System.EventHandler(this.btnPonovi_Click);
            // 
            // AlterFakt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 464);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnIzlaz);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnPonovi);
            this.Name = "AlterFakt";
            this.Text = "ALTER ZA TABLICE AUTOMATSKOG FAKTURIRANJA";
            this.Load += new System.EventHandler(this.AlterFakt_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
