namespace Lanraren
{
    partial class AutoFakturiranje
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoFakturiranje));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.rBtnSort1 = new System.Windows.Forms.RadioButton();
            this.rBtnSort2 = new System.Windows.Forms.RadioButton();
            this.lblPS = new System.Windows.Forms.Label();
            this.rfBtn1 = new System.Windows.Forms.RadioButton();
            this.rfBtn2 = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.DGW_FAKURE_STAVKE = new System.Windows.Forms.DataGridView();
            this.sifra_mjesta_troska = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.brj_ulaza = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sifra_robe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.roba = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jedinica_mjere = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kolicina = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cijena_pr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.posto_poreza = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rabat_ulaz_izlaz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prodajna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sif_gr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sif_partnera = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id_sta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblMsgFakt = new System.Windows.Forms.Label();
            this.dtDo = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtOd = new System.Windows.Forms.DateTimePicker();
            this.DGW_FAKURE_ALL = new System.Windows.Forms.DataGridView();
            this.dat_promjene = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.br_ulaza = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.naziv_partnera = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tip_racuna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maticni_id_podkupca = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.op_operatera = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.broj_fakture = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sif_operatera = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sifra_partnera = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id_st = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.DGW_FAKURE_WAIT = new System.Windows.Forms.DataGridView();
            this.sifra_blagajne = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.naz_partnera = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.broj_ulaza = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datum_promjene = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tip_obracuna_auto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.period_text = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vri_maloprodaje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datum_next_auto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.status = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.email_send_auto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.email_send_to2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.email_send_to3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.broj_ulaza_org = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.subjekt_text = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.body_text = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.destination_local_auto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datum_last_auto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.opis_operatera = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sifra_operatera = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sifr_partnera = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPoruka = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cmbMkd = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.item1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tromjesečnoPrenesiUAutomatskoFakturiranjeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.pošaljiEmailZaOvuFakturuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.obrišiFakturuIzAutomatskogFakturiranjaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.napraviFakturuZaOvajDokumentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prekrijPrethodnuFakturuSaNovomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ispišiPopisSvihFakturaZaTekućiPeriodToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.lblImeOper = new System.Windows.Forms.Label();
            this.btnLogIn = new System.Windows.Forms.Button();
            this.txtPS = new System.Windows.Forms.TextBox();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.ispišiOznačenuFakturuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ispišiSveFaktureZaPartneraZaPeriodToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ispišiSveFaktureZaPeriodToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGW_FAKURE_STAVKE)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGW_FAKURE_ALL)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGW_FAKURE_WAIT)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // rBtnSort1
            // 
            this.rBtnSort1.AutoSize = true;
            this.rBtnSort1.Location = new System.Drawing.Point(789, 12);
            this.rBtnSort1.Name = "rBtnSort1";
            this.rBtnSort1.Size = new System.Drawing.Size(80, 17);
            this.rBtnSort1.TabIndex = 24;
            this.rBtnSort1.TabStop = true;
            this.rBtnSort1.Text = "Po partneru";
            this.toolTip1.SetToolTip(this.rBtnSort1, "Sortirano: naziv partnera + datum zadnje fakture");
            this.rBtnSort1.UseVisualStyleBackColor = true;
            // 
            // rBtnSort2
            // 
            this.rBtnSort2.AutoSize = true;
            this.rBtnSort2.Location = new System.Drawing.Point(698, 13);
            this.rBtnSort2.Name = "rBtnSort2";
            this.rBtnSort2.Size = new System.Drawing.Size(76, 17);
            this.rBtnSort2.TabIndex = 25;
            this.rBtnSort2.TabStop = true;
            this.rBtnSort2.Text = "Po datumu";
            this.toolTip1.SetToolTip(this.rBtnSort2, "Sortirano: datumu slijedeće fakture + naziv partnera");
            this.rBtnSort2.UseVisualStyleBackColor = true;
            this.rBtnSort2.CheckedChanged += new System.EventHandler(this.rBtnSort2_CheckedChanged);
            // 
            // lblPS
            // 
            this.lblPS.AutoSize = true;
            this.lblPS.Location = new System.Drawing.Point(921, 15);
            this.lblPS.Name = "lblPS";
            this.lblPS.Size = new System.Drawing.Size(21, 13);
            this.lblPS.TabIndex = 27;
            this.lblPS.Text = "PS";
            this.toolTip1.SetToolTip(this.lblPS, "Šifra poslovnog subjekta");
            // 
            // rfBtn1
            // 
            this.rfBtn1.AutoSize = true;
            this.rfBtn1.Location = new System.Drawing.Point(267, 18);
            this.rfBtn1.Name = "rfBtn1";
            this.rfBtn1.Size = new System.Drawing.Size(90, 20);
            this.rfBtn1.TabIndex = 26;
            this.rfBtn1.TabStop = true;
            this.rfBtn1.Text = "Po datumu";
            this.toolTip1.SetToolTip(this.rfBtn1, "Sortirano: datumu slijedeće fakture + naziv partnera");
            this.rfBtn1.UseVisualStyleBackColor = true;
            this.rfBtn1.CheckedChanged += new System.EventHandler(this.rfBtn1_CheckedChanged);
            // 
            // rfBtn2
            // 
            this.rfBtn2.AutoSize = true;
            this.rfBtn2.Location = new System.Drawing.Point(363, 19);
            this.rfBtn2.Name = "rfBtn2";
            this.rfBtn2.Size = new System.Drawing.Size(95, 20);
            this.rfBtn2.TabIndex = 27;
            this.rfBtn2.TabStop = true;
            this.rfBtn2.Text = "Po partneru";
            this.toolTip1.SetToolTip(this.rfBtn2, "Sortirano: datumu slijedeće fakture + naziv partnera");
            this.rfBtn2.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMinSize = new System.Drawing.Size(0, 1100);
            this.panel1.BackColor = System.Drawing.SystemColors.Info;
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Location = new System.Drawing.Point(3, 35);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(991, 415);
            this.panel1.TabIndex = 2;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.DGW_FAKURE_STAVKE);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox3.Location = new System.Drawing.Point(6, 928);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(965, 174);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Stavke fakture";
            // 
            // DGW_FAKURE_STAVKE
            // 
            this.DGW_FAKURE_STAVKE.AllowUserToAddRows = false;
            this.DGW_FAKURE_STAVKE.AllowUserToDeleteRows = false;
            this.DGW_FAKURE_STAVKE.BackgroundColor = System.Drawing.Color.Azure;
            this.DGW_FAKURE_STAVKE.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGW_FAKURE_STAVKE.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sifra_mjesta_troska,
            this.brj_ulaza,
            this.sifra_robe,
            this.roba,
            this.jedinica_mjere,
            this.kolicina,
            this.cijena_pr,
            this.posto_poreza,
            this.rabat_ulaz_izlaz,
            this.prodajna,
            this.sif_gr,
            this.sif_partnera,
            this.id_sta});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGW_FAKURE_STAVKE.DefaultCellStyle = dataGridViewCellStyle1;
            this.DGW_FAKURE_STAVKE.Location = new System.Drawing.Point(6, 18);
            this.DGW_FAKURE_STAVKE.MultiSelect = false;
            this.DGW_FAKURE_STAVKE.Name = "DGW_FAKURE_STAVKE";
            this.DGW_FAKURE_STAVKE.RowHeadersVisible = false;
            this.DGW_FAKURE_STAVKE.Size = new System.Drawing.Size(954, 147);
            this.DGW_FAKURE_STAVKE.TabIndex = 1;
            // 
            // sifra_mjesta_troska
            // 
            this.sifra_mjesta_troska.DataPropertyName = "sifra_mjesta_troska";
            this.sifra_mjesta_troska.HeaderText = "MT";
            this.sifra_mjesta_troska.MaxInputLength = 32;
            this.sifra_mjesta_troska.Name = "sifra_mjesta_troska";
            this.sifra_mjesta_troska.ReadOnly = true;
            this.sifra_mjesta_troska.ToolTipText = "Mjesto troška";
            this.sifra_mjesta_troska.Width = 50;
            // 
            // brj_ulaza
            // 
            this.brj_ulaza.DataPropertyName = "broj_ulaza";
            this.brj_ulaza.HeaderText = "Temeljnica";
            this.brj_ulaza.Name = "brj_ulaza";
            this.brj_ulaza.ReadOnly = true;
            this.brj_ulaza.ToolTipText = "Temeljnica dokumenta";
            this.brj_ulaza.Width = 110;
            // 
            // sifra_robe
            // 
            this.sifra_robe.DataPropertyName = "sifra_robe";
            this.sifra_robe.HeaderText = "Šifra";
            this.sifra_robe.Name = "sifra_robe";
            this.sifra_robe.ReadOnly = true;
            this.sifra_robe.ToolTipText = "Šifra robe";
            this.sifra_robe.Width = 70;
            // 
            // roba
            // 
            this.roba.DataPropertyName = "roba";
            this.roba.HeaderText = "Roba";
            this.roba.MaxInputLength = 250;
            this.roba.Name = "roba";
            this.roba.ReadOnly = true;
            this.roba.ToolTipText = "Naziv robe";
            this.roba.Width = 200;
            // 
            // jedinica_mjere
            // 
            this.jedinica_mjere.DataPropertyName = "jedinica_mjere";
            this.jedinica_mjere.HeaderText = "JM";
            this.jedinica_mjere.MaxInputLength = 64;
            this.jedinica_mjere.Name = "jedinica_mjere";
            this.jedinica_mjere.ReadOnly = true;
            this.jedinica_mjere.ToolTipText = "Jedinica mjere";
            this.jedinica_mjere.Width = 50;
            // 
            // kolicina
            // 
            this.kolicina.DataPropertyName = "kolicina";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N3";
            dataGridViewCellStyle2.NullValue = null;
            this.kolicina.DefaultCellStyle = dataGridViewCellStyle2;
            this.kolicina.HeaderText = "Količina";
            this.kolicina.Name = "kolicina";
            this.kolicina.ReadOnly = true;
            this.kolicina.ToolTipText = "Količina";
            this.kolicina.Width = 90;
            // 
            // cijena_pr
            // 
            this.cijena_pr.DataPropertyName = "cijena_pr";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            this.cijena_pr.DefaultCellStyle = dataGridViewCellStyle3;
            this.cijena_pr.HeaderText = "VPC";
            this.cijena_pr.MaxInputLength = 32;
            this.cijena_pr.Name = "cijena_pr";
            this.cijena_pr.ReadOnly = true;
            this.cijena_pr.ToolTipText = "Cijena bez PDV-a";
            this.cijena_pr.Width = 90;
            // 
            // posto_poreza
            // 
            this.posto_poreza.DataPropertyName = "posto_poreza";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.posto_poreza.DefaultCellStyle = dataGridViewCellStyle4;
            this.posto_poreza.HeaderText = "PDV%";
            this.posto_poreza.MaxInputLength = 32;
            this.posto_poreza.Name = "posto_poreza";
            this.posto_poreza.ReadOnly = true;
            this.posto_poreza.ToolTipText = "Posto poreza";
            this.posto_poreza.Width = 50;
            // 
            // rabat_ulaz_izlaz
            // 
            this.rabat_ulaz_izlaz.DataPropertyName = "rabat_ulaz_izlaz";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.rabat_ulaz_izlaz.DefaultCellStyle = dataGridViewCellStyle5;
            this.rabat_ulaz_izlaz.HeaderText = "Rabat";
            this.rabat_ulaz_izlaz.MaxInputLength = 32;
            this.rabat_ulaz_izlaz.Name = "rabat_ulaz_izlaz";
            this.rabat_ulaz_izlaz.ReadOnly = true;
            this.rabat_ulaz_izlaz.ToolTipText = "Rabat";
            this.rabat_ulaz_izlaz.Width = 50;
            // 
            // prodajna
            // 
            this.prodajna.DataPropertyName = "prodajna";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.prodajna.DefaultCellStyle = dataGridViewCellStyle6;
            this.prodajna.HeaderText = "MPC";
            this.prodajna.MaxInputLength = 32;
            this.prodajna.Name = "prodajna";
            this.prodajna.ReadOnly = true;
            this.prodajna.ToolTipText = "Prodajna sa PDV-om";
            this.prodajna.Width = 90;
            // 
            // sif_gr
            // 
            this.sif_gr.DataPropertyName = "sif_gr";
            this.sif_gr.HeaderText = "Grupa";
            this.sif_gr.Name = "sif_gr";
            this.sif_gr.ReadOnly = true;
            this.sif_gr.Width = 50;
            // 
            // sif_partnera
            // 
            this.sif_partnera.DataPropertyName = "sifra_partnera";
            this.sif_partnera.HeaderText = "Part_id";
            this.sif_partnera.MaxInputLength = 32;
            this.sif_partnera.Name = "sif_partnera";
            this.sif_partnera.ReadOnly = true;
            this.sif_partnera.ToolTipText = "Id partnera, kupca";
            // 
            // id_sta
            // 
            this.id_sta.DataPropertyName = "id";
            this.id_sta.HeaderText = "ID";
            this.id_sta.MaxInputLength = 32;
            this.id_sta.Name = "id_sta";
            this.id_sta.ReadOnly = true;
            this.id_sta.ToolTipText = "Id stavke";
            this.id_sta.Width = 50;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rfBtn2);
            this.groupBox2.Controls.Add(this.rfBtn1);
            this.groupBox2.Controls.Add(this.lblMsgFakt);
            this.groupBox2.Controls.Add(this.dtDo);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.dtOd);
            this.groupBox2.Controls.Add(this.DGW_FAKURE_ALL);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox2.Location = new System.Drawing.Point(3, 426);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(968, 496);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Pregled svih faktura za zadani period";
            // 
            // lblMsgFakt
            // 
            this.lblMsgFakt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblMsgFakt.ForeColor = System.Drawing.Color.Navy;
            this.lblMsgFakt.Location = new System.Drawing.Point(464, 17);
            this.lblMsgFakt.Name = "lblMsgFakt";
            this.lblMsgFakt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblMsgFakt.Size = new System.Drawing.Size(498, 23);
            this.lblMsgFakt.TabIndex = 23;
            this.lblMsgFakt.Text = "Desni klik mišem, prijenos fakture u automatsko fakturiranje";
            // 
            // dtDo
            // 
            this.dtDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDo.Location = new System.Drawing.Point(167, 18);
            this.dtDo.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dtDo.Name = "dtDo";
            this.dtDo.Size = new System.Drawing.Size(90, 22);
            this.dtDo.TabIndex = 22;
            this.dtDo.ValueChanged += new System.EventHandler(this.dtDo_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(140, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 16);
            this.label3.TabIndex = 21;
            this.label3.Text = "DO";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 16);
            this.label2.TabIndex = 20;
            this.label2.Text = "OD";
            // 
            // dtOd
            // 
            this.dtOd.CalendarForeColor = System.Drawing.Color.Navy;
            this.dtOd.CalendarTitleForeColor = System.Drawing.Color.Navy;
            this.dtOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtOd.Location = new System.Drawing.Point(34, 18);
            this.dtOd.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dtOd.Name = "dtOd";
            this.dtOd.Size = new System.Drawing.Size(90, 22);
            this.dtOd.TabIndex = 2;
            this.dtOd.ValueChanged += new System.EventHandler(this.dtOd_ValueChanged);
            // 
            // DGW_FAKURE_ALL
            // 
            this.DGW_FAKURE_ALL.AllowUserToAddRows = false;
            this.DGW_FAKURE_ALL.AllowUserToDeleteRows = false;
            this.DGW_FAKURE_ALL.BackgroundColor = System.Drawing.Color.Azure;
            this.DGW_FAKURE_ALL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGW_FAKURE_ALL.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dat_promjene,
            this.br_ulaza,
            this.naziv_partnera,
            this.tip_racuna,
            this.maticni_id_podkupca,
            this.op_operatera,
            this.broj_fakture,
            this.sif_operatera,
            this.sifra_partnera,
            this.id_st});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGW_FAKURE_ALL.DefaultCellStyle = dataGridViewCellStyle7;
            this.DGW_FAKURE_ALL.Location = new System.Drawing.Point(4, 46);
            this.DGW_FAKURE_ALL.MultiSelect = false;
            this.DGW_FAKURE_ALL.Name = "DGW_FAKURE_ALL";
            this.DGW_FAKURE_ALL.RowHeadersVisible = false;
            this.DGW_FAKURE_ALL.Size = new System.Drawing.Size(959, 444);
            this.DGW_FAKURE_ALL.TabIndex = 1;
            this.DGW_FAKURE_ALL.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGW_FAKURE_ALL_CellContentClick);
            this.DGW_FAKURE_ALL.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGW_FAKURE_ALL_CellMouseUp);
            // 
            // dat_promjene
            // 
            this.dat_promjene.DataPropertyName = "datum_promjene";
            this.dat_promjene.HeaderText = "Datum";
            this.dat_promjene.MaxInputLength = 64;
            this.dat_promjene.Name = "dat_promjene";
            this.dat_promjene.ReadOnly = true;
            this.dat_promjene.ToolTipText = "Datum dokumenta kada je kreiran";
            this.dat_promjene.Width = 80;
            // 
            // br_ulaza
            // 
            this.br_ulaza.DataPropertyName = "broj_ulaza";
            this.br_ulaza.HeaderText = "Broj ulaza";
            this.br_ulaza.MaxInputLength = 64;
            this.br_ulaza.Name = "br_ulaza";
            this.br_ulaza.ReadOnly = true;
            this.br_ulaza.ToolTipText = "Temeljnica dokumenta";
            this.br_ulaza.Width = 120;
            // 
            // naziv_partnera
            // 
            this.naziv_partnera.DataPropertyName = "naziv_partnera";
            this.naziv_partnera.HeaderText = "Naziv kupca";
            this.naziv_partnera.MaxInputLength = 250;
            this.naziv_partnera.Name = "naziv_partnera";
            this.naziv_partnera.ReadOnly = true;
            this.naziv_partnera.Width = 280;
            // 
            // tip_racuna
            // 
            this.tip_racuna.DataPropertyName = "tip_racuna";
            this.tip_racuna.HeaderText = "Tip";
            this.tip_racuna.MaxInputLength = 32;
            this.tip_racuna.Name = "tip_racuna";
            this.tip_racuna.ReadOnly = true;
            this.tip_racuna.Width = 40;
            // 
            // maticni_id_podkupca
            // 
            this.maticni_id_podkupca.DataPropertyName = "maticni_id_podkupca";
            this.maticni_id_podkupca.HeaderText = "Maloprodajna";
            this.maticni_id_podkupca.MaxInputLength = 32;
            this.maticni_id_podkupca.Name = "maticni_id_podkupca";
            this.maticni_id_podkupca.ReadOnly = true;
            // 
            // op_operatera
            // 
            this.op_operatera.DataPropertyName = "opis_operatera";
            this.op_operatera.HeaderText = "Operater";
            this.op_operatera.MaxInputLength = 64;
            this.op_operatera.Name = "op_operatera";
            this.op_operatera.ReadOnly = true;
            // 
            // broj_fakture
            // 
            this.broj_fakture.DataPropertyName = "broj_fakture";
            this.broj_fakture.HeaderText = "Dokument";
            this.broj_fakture.MaxInputLength = 250;
            this.broj_fakture.Name = "broj_fakture";
            this.broj_fakture.ReadOnly = true;
            this.broj_fakture.Width = 150;
            // 
            // sif_operatera
            // 
            this.sif_operatera.DataPropertyName = "sifra_operatera";
            this.sif_operatera.HeaderText = "Oper_id";
            this.sif_operatera.Name = "sif_operatera";
            this.sif_operatera.ReadOnly = true;
            this.sif_operatera.Width = 70;
            // 
            // sifra_partnera
            // 
            this.sifra_partnera.DataPropertyName = "sifra_partnera";
            this.sifra_partnera.HeaderText = "Partn_id";
            this.sifra_partnera.MaxInputLength = 32;
            this.sifra_partnera.Name = "sifra_partnera";
            this.sifra_partnera.ReadOnly = true;
            this.sifra_partnera.Width = 70;
            // 
            // id_st
            // 
            this.id_st.DataPropertyName = "id";
            this.id_st.HeaderText = "ID";
            this.id_st.MaxInputLength = 32;
            this.id_st.Name = "id_st";
            this.id_st.ReadOnly = true;
            this.id_st.Width = 60;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.DGW_FAKURE_WAIT);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.ForeColor = System.Drawing.Color.Navy;
            this.groupBox1.Location = new System.Drawing.Point(3, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(968, 412);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Popis svih odabranih faktura za periodično fakturiranje (Desni klik sa mišem daje opcije)";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Yellow;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.Location = new System.Drawing.Point(797, 390);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(163, 18);
            this.label8.TabIndex = 6;
            this.label8.Text = "U - Izmjena podataka";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.LightGray;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.Location = new System.Drawing.Point(594, 390);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(185, 18);
            this.label7.TabIndex = 5;
            this.label7.Text = "N - Ne aktivne stavke fakture";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.PapayaWhip;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Location = new System.Drawing.Point(4, 390);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(179, 18);
            this.label6.TabIndex = 4;
            this.label6.Text = "@ - Email poslana faktura";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.GreenYellow;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Location = new System.Drawing.Point(382, 390);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(194, 18);
            this.label5.TabIndex = 3;
            this.label5.Text = "A - Faktura spremna za slanje";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DGW_FAKURE_WAIT
            // 
            this.DGW_FAKURE_WAIT.AllowUserToAddRows = false;
            this.DGW_FAKURE_WAIT.AllowUserToDeleteRows = false;
            this.DGW_FAKURE_WAIT.BackgroundColor = System.Drawing.Color.Azure;
            this.DGW_FAKURE_WAIT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGW_FAKURE_WAIT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sifra_blagajne,
            this.naz_partnera,
            this.broj_ulaza,
            this.datum_promjene,
            this.tip_obracuna_auto,
            this.period_text,
            this.vri_maloprodaje,
            this.datum_next_auto,
            this.status,
            this.email_send_auto,
            this.email_send_to2,
            this.email_send_to3,
            this.broj_ulaza_org,
            this.subjekt_text,
            this.body_text,
            this.destination_local_auto,
            this.datum_last_auto,
            this.opis_operatera,
            this.sifra_operatera,
            this.sifr_partnera,
            this.id});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGW_FAKURE_WAIT.DefaultCellStyle = dataGridViewCellStyle8;
            this.DGW_FAKURE_WAIT.Location = new System.Drawing.Point(4, 15);
            this.DGW_FAKURE_WAIT.MultiSelect = false;
            this.DGW_FAKURE_WAIT.Name = "DGW_FAKURE_WAIT";
            this.DGW_FAKURE_WAIT.RowHeadersVisible = false;
            this.DGW_FAKURE_WAIT.Size = new System.Drawing.Size(959, 372);
            this.DGW_FAKURE_WAIT.TabIndex = 1;
            this.DGW_FAKURE_WAIT.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGW_FAKURE_WAIT_CellContentClick);
            this.DGW_FAKURE_WAIT.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGW_FAKURE_WAIT_CellEndEdit);
            this.DGW_FAKURE_WAIT.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGW_FAKURE_WAIT_CellFormatting);
            this.DGW_FAKURE_WAIT.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGW_FAKURE_WAIT_CellMouseUp);
            this.DGW_FAKURE_WAIT.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DGW_FAKURE_WAIT_DataError);
            this.DGW_FAKURE_WAIT.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGW_FAKURE_WAIT_RowLeave);
            // 
            // sifra_blagajne
            // 
            this.sifra_blagajne.DataPropertyName = "sifra_blagajne";
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.AliceBlue;
            this.sifra_blagajne.DefaultCellStyle = dataGridViewCellStyle9;
            this.sifra_blagajne.HeaderText = "MKD";
            this.sifra_blagajne.MaxInputLength = 1;
            this.sifra_blagajne.Name = "sifra_blagajne";
            this.sifra_blagajne.ReadOnly = true;
            this.sifra_blagajne.ToolTipText = "Mjesto kreiranja dokumenta (broj naplatnog uređaja)";
            this.sifra_blagajne.Width = 35;
            // 
            // naz_partnera
            // 
            this.naz_partnera.DataPropertyName = "naziv_partnera";
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.AliceBlue;
            this.naz_partnera.DefaultCellStyle = dataGridViewCellStyle10;
            this.naz_partnera.HeaderText = "Naziv kupca";
            this.naz_partnera.MaxInputLength = 200;
            this.naz_partnera.Name = "naz_partnera";
            this.naz_partnera.ReadOnly = true;
            this.naz_partnera.ToolTipText = "Naziv partnera (kupca)";
            this.naz_partnera.Width = 270;
            // 
            // broj_ulaza
            // 
            this.broj_ulaza.DataPropertyName = "broj_ulaza";
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.AliceBlue;
            this.broj_ulaza.DefaultCellStyle = dataGridViewCellStyle11;
            this.broj_ulaza.HeaderText = "Temeljnica";
            this.broj_ulaza.MaxInputLength = 32;
            this.broj_ulaza.Name = "broj_ulaza";
            this.broj_ulaza.ReadOnly = true;
            this.broj_ulaza.Width = 110;
            // 
            // datum_promjene
            // 
            this.datum_promjene.DataPropertyName = "datum_promjene";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle12.Format = "d";
            dataGridViewCellStyle12.NullValue = null;
            this.datum_promjene.DefaultCellStyle = dataGridViewCellStyle12;
            this.datum_promjene.HeaderText = "Datum";
            this.datum_promjene.MaxInputLength = 64;
            this.datum_promjene.Name = "datum_promjene";
            this.datum_promjene.ReadOnly = true;
            this.datum_promjene.ToolTipText = "Datum zadnjeg fakturiranja";
            this.datum_promjene.Width = 80;
            // 
            // tip_obracuna_auto
            // 
            this.tip_obracuna_auto.DataPropertyName = "tip_obracuna_auto";
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.AliceBlue;
            this.tip_obracuna_auto.DefaultCellStyle = dataGridViewCellStyle13;
            this.tip_obracuna_auto.HeaderText = "Tip";
            this.tip_obracuna_auto.MaxInputLength = 32;
            this.tip_obracuna_auto.Name = "tip_obracuna_auto";
            this.tip_obracuna_auto.ReadOnly = true;
            this.tip_obracuna_auto.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.tip_obracuna_auto.ToolTipText = "Tip obračuna može biti M(Mjesčni), D(Dnevni)";
            this.tip_obracuna_auto.Width = 80;
            // 
            // period_text
            // 
            this.period_text.DataPropertyName = "period_text";
            dataGridViewCellStyle14.NullValue = null;
            this.period_text.DefaultCellStyle = dataGridViewCellStyle14;
            this.period_text.HeaderText = "Period";
            this.period_text.MaxInputLength = 64;
            this.period_text.Name = "period_text";
            this.period_text.ToolTipText = "Period u kojem se obračun ponavlja";
            this.period_text.Width = 150;
            // 
            // vri_maloprodaje
            // 
            this.vri_maloprodaje.DataPropertyName = "vri_maloprodaje";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle15.Format = "N2";
            dataGridViewCellStyle15.NullValue = null;
            this.vri_maloprodaje.DefaultCellStyle = dataGridViewCellStyle15;
            this.vri_maloprodaje.HeaderText = "Iznos";
            this.vri_maloprodaje.MaxInputLength = 32;
            this.vri_maloprodaje.Name = "vri_maloprodaje";
            this.vri_maloprodaje.ReadOnly = true;
            this.vri_maloprodaje.ToolTipText = "Iznos fakture";
            this.vri_maloprodaje.Width = 80;
            // 
            // datum_next_auto
            // 
            this.datum_next_auto.DataPropertyName = "datum_next_auto";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "d";
            dataGridViewCellStyle16.NullValue = null;
            this.datum_next_auto.DefaultCellStyle = dataGridViewCellStyle16;
            this.datum_next_auto.HeaderText = "Slijedeća";
            this.datum_next_auto.MaxInputLength = 64;
            this.datum_next_auto.Name = "datum_next_auto";
            this.datum_next_auto.ToolTipText = "Kada dolazi slijedeća faktura";
            this.datum_next_auto.Width = 80;
            // 
            // status
            // 
            this.status.DataPropertyName = "status";
            this.status.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.status.HeaderText = "Status";
            this.status.Items.AddRange(new object[] {
            "A",
            "@",
            "N"});
            this.status.Name = "status";
            this.status.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.status.ToolTipText = "Status knjiženja A(Aktivna), N(Neaktivna)";
            this.status.Width = 50;
            // 
            // email_send_auto
            // 
            this.email_send_auto.DataPropertyName = "email_send_auto";
            this.email_send_auto.HeaderText = "Email To 1";
            this.email_send_auto.MaxInputLength = 115;
            this.email_send_auto.Name = "email_send_auto";
            this.email_send_auto.ToolTipText = "Jedan ili više e-Mail adresa";
            this.email_send_auto.Width = 200;
            // 
            // email_send_to2
            // 
            this.email_send_to2.DataPropertyName = "email_send_to2";
            this.email_send_to2.HeaderText = "Email To 2";
            this.email_send_to2.MaxInputLength = 115;
            this.email_send_to2.Name = "email_send_to2";
            this.email_send_to2.Width = 200;
            // 
            // email_send_to3
            // 
            this.email_send_to3.DataPropertyName = "email_send_to3";
            this.email_send_to3.HeaderText = "Email To 3";
            this.email_send_to3.MaxInputLength = 115;
            this.email_send_to3.Name = "email_send_to3";
            this.email_send_to3.Width = 200;
            // 
            // broj_ulaza_org
            // 
            this.broj_ulaza_org.DataPropertyName = "broj_ulaza_org";
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.AliceBlue;
            this.broj_ulaza_org.DefaultCellStyle = dataGridViewCellStyle17;
            this.broj_ulaza_org.HeaderText = "Izvorna";
            this.broj_ulaza_org.MaxInputLength = 100;
            this.broj_ulaza_org.Name = "broj_ulaza_org";
            this.broj_ulaza_org.ReadOnly = true;
            this.broj_ulaza_org.Width = 110;
            // 
            // subjekt_text
            // 
            this.subjekt_text.DataPropertyName = "subjekt_text";
            this.subjekt_text.HeaderText = "Subjekt";
            this.subjekt_text.MaxInputLength = 200;
            this.subjekt_text.Name = "subjekt_text";
            this.subjekt_text.Width = 200;
            // 
            // body_text
            // 
            this.body_text.DataPropertyName = "body_text";
            this.body_text.HeaderText = "Poruka";
            this.body_text.MaxInputLength = 250;
            this.body_text.Name = "body_text";
            this.body_text.Width = 400;
            // 
            // destination_local_auto
            // 
            this.destination_local_auto.DataPropertyName = "destination_local_auto";
            this.destination_local_auto.HeaderText = "Local Backup";
            this.destination_local_auto.MaxInputLength = 250;
            this.destination_local_auto.Name = "destination_local_auto";
            this.destination_local_auto.ToolTipText = "Backup file Local";
            this.destination_local_auto.Width = 400;
            // 
            // datum_last_auto
            // 
            this.datum_last_auto.DataPropertyName = "datum_last_auto";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle18.Format = "d";
            dataGridViewCellStyle18.NullValue = null;
            this.datum_last_auto.DefaultCellStyle = dataGridViewCellStyle18;
            this.datum_last_auto.HeaderText = "Predzadnja";
            this.datum_last_auto.MaxInputLength = 64;
            this.datum_last_auto.Name = "datum_last_auto";
            this.datum_last_auto.ReadOnly = true;
            this.datum_last_auto.ToolTipText = "Datum kada je predzadnja faktura izdana";
            this.datum_last_auto.Width = 80;
            // 
            // opis_operatera
            // 
            this.opis_operatera.DataPropertyName = "opis_operatera";
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.AliceBlue;
            this.opis_operatera.DefaultCellStyle = dataGridViewCellStyle19;
            this.opis_operatera.HeaderText = "Ime operatera";
            this.opis_operatera.MaxInputLength = 100;
            this.opis_operatera.Name = "opis_operatera";
            this.opis_operatera.ReadOnly = true;
            this.opis_operatera.ToolTipText = "Ime operatera koji je pokrenuo auto fakturiranje";
            this.opis_operatera.Width = 200;
            // 
            // sifra_operatera
            // 
            this.sifra_operatera.DataPropertyName = "sifra_operatera";
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.AliceBlue;
            this.sifra_operatera.DefaultCellStyle = dataGridViewCellStyle20;
            this.sifra_operatera.HeaderText = "ID operatera";
            this.sifra_operatera.MaxInputLength = 32;
            this.sifra_operatera.Name = "sifra_operatera";
            this.sifra_operatera.ReadOnly = true;
            this.sifra_operatera.ToolTipText = "Operater id";
            this.sifra_operatera.Width = 80;
            // 
            // sifr_partnera
            // 
            this.sifr_partnera.DataPropertyName = "sifra_partnera";
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.AliceBlue;
            this.sifr_partnera.DefaultCellStyle = dataGridViewCellStyle21;
            this.sifr_partnera.HeaderText = "Šifra kupca";
            this.sifr_partnera.MaxInputLength = 32;
            this.sifr_partnera.Name = "sifr_partnera";
            this.sifr_partnera.ReadOnly = true;
            this.sifr_partnera.ToolTipText = "Unos i izmjena podataka o radnom vremenu";
            this.sifr_partnera.Width = 80;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            dataGridViewCellStyle22.BackColor = System.Drawing.Color.AliceBlue;
            this.id.DefaultCellStyle = dataGridViewCellStyle22;
            this.id.HeaderText = "Id";
            this.id.MaxInputLength = 32;
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Width = 40;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(201, 390);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(163, 18);
            this.label4.TabIndex = 2;
            this.label4.Text = "A - Faktura na čekanju";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPoruka
            // 
            this.txtPoruka.BackColor = System.Drawing.SystemColors.Control;
            this.txtPoruka.ForeColor = System.Drawing.Color.Red;
            this.txtPoruka.Location = new System.Drawing.Point(3, 458);
            this.txtPoruka.Name = "txtPoruka";
            this.txtPoruka.Size = new System.Drawing.Size(991, 20);
            this.txtPoruka.TabIndex = 15;
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // cmbMkd
            // 
            this.cmbMkd.FormattingEnabled = true;
            this.cmbMkd.Location = new System.Drawing.Point(12, 11);
            this.cmbMkd.Name = "cmbMkd";
            this.cmbMkd.Size = new System.Drawing.Size(246, 21);
            this.cmbMkd.TabIndex = 18;
            this.cmbMkd.SelectedIndexChanged += new System.EventHandler(this.cmbMkd_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(261, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "MKD";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.item1ToolStripMenuItem,
            this.tromjesečnoPrenesiUAutomatskoFakturiranjeToolStripMenuItem,
            this.toolStripSeparator4,
            this.toolStripSeparator5,
            this.pošaljiEmailZaOvuFakturuToolStripMenuItem,
            this.toolStripSeparator6,
            this.toolStripSeparator7,
            this.ispišiOznačenuFakturuToolStripMenuItem,
            this.ispišiSveFaktureZaPartneraZaPeriodToolStripMenuItem,
            this.ispišiSveFaktureZaPeriodToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(323, 182);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // item1ToolStripMenuItem
            // 
            this.item1ToolStripMenuItem.Name = "item1ToolStripMenuItem";
            this.item1ToolStripMenuItem.Size = new System.Drawing.Size(322, 22);
            this.item1ToolStripMenuItem.Text = "Mjesečno prenesi u automatsko fakturiranje";
            // 
            // tromjesečnoPrenesiUAutomatskoFakturiranjeToolStripMenuItem
            // 
            this.tromjesečnoPrenesiUAutomatskoFakturiranjeToolStripMenuItem.Name = "tromjesečnoPrenesiUAutomatskoFakturiranjeToolStripMenuItem";
            this.tromjesečnoPrenesiUAutomatskoFakturiranjeToolStripMenuItem.Size = new System.Drawing.Size(322, 22);
            this.tromjesečnoPrenesiUAutomatskoFakturiranjeToolStripMenuItem.Text = "Tromjesečno prenesi u automatsko fakturiranje";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(319, 6);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(319, 6);
            // 
            // pošaljiEmailZaOvuFakturuToolStripMenuItem
            // 
            this.pošaljiEmailZaOvuFakturuToolStripMenuItem.Name = "pošaljiEmailZaOvuFakturuToolStripMenuItem";
            this.pošaljiEmailZaOvuFakturuToolStripMenuItem.Size = new System.Drawing.Size(322, 22);
            this.pošaljiEmailZaOvuFakturuToolStripMenuItem.Text = "Pošalji email za ovu fakturu";
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.AllowDrop = true;
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.obrišiFakturuIzAutomatskogFakturiranjaToolStripMenuItem,
            this.toolStripSeparator1,
            this.napraviFakturuZaOvajDokumentToolStripMenuItem,
            this.prekrijPrethodnuFakturuSaNovomToolStripMenuItem,
            this.toolStripSeparator2,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripSeparator3,
            this.toolStripMenuItem1,
            this.ispišiPopisSvihFakturaZaTekućiPeriodToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(297, 176);
            this.contextMenuStrip2.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip2_ItemClicked);
            // 
            // obrišiFakturuIzAutomatskogFakturiranjaToolStripMenuItem
            // 
            this.obrišiFakturuIzAutomatskogFakturiranjaToolStripMenuItem.Name = "obrišiFakturuIzAutomatskogFakturiranjaToolStripMenuItem";
            this.obrišiFakturuIzAutomatskogFakturiranjaToolStripMenuItem.Size = new System.Drawing.Size(296, 22);
            this.obrišiFakturuIzAutomatskogFakturiranjaToolStripMenuItem.Text = "Obriši fakturu iz automatskog fakturiranja";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(293, 6);
            // 
            // napraviFakturuZaOvajDokumentToolStripMenuItem
            // 
            this.napraviFakturuZaOvajDokumentToolStripMenuItem.Name = "napraviFakturuZaOvajDokumentToolStripMenuItem";
            this.napraviFakturuZaOvajDokumentToolStripMenuItem.Size = new System.Drawing.Size(296, 22);
            this.napraviFakturuZaOvajDokumentToolStripMenuItem.Text = "Generiraj označenu fakturu za novi period";
            // 
            // prekrijPrethodnuFakturuSaNovomToolStripMenuItem
            // 
            this.prekrijPrethodnuFakturuSaNovomToolStripMenuItem.Name = "prekrijPrethodnuFakturuSaNovomToolStripMenuItem";
            this.prekrijPrethodnuFakturuSaNovomToolStripMenuItem.Size = new System.Drawing.Size(296, 22);
            this.prekrijPrethodnuFakturuSaNovomToolStripMenuItem.Text = "Generiraj sve fakture  za novi period";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(293, 6);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(296, 22);
            this.toolStripMenuItem2.Text = "Pošalji email za označenu fakturu";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(296, 22);
            this.toolStripMenuItem3.Text = "Pošalji email za sve fakture";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(293, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(296, 22);
            this.toolStripMenuItem1.Text = "Prikaži fakturu za ispis na printer";
            // 
            // ispišiPopisSvihFakturaZaTekućiPeriodToolStripMenuItem
            // 
            this.ispišiPopisSvihFakturaZaTekućiPeriodToolStripMenuItem.Name = "ispišiPopisSvihFakturaZaTekućiPeriodToolStripMenuItem";
            this.ispišiPopisSvihFakturaZaTekućiPeriodToolStripMenuItem.Size = new System.Drawing.Size(296, 22);
            this.ispišiPopisSvihFakturaZaTekućiPeriodToolStripMenuItem.Text = "Popis faktura ili ispis svih faktura za period";
            // 
            // txtPwd
            // 
            this.txtPwd.BackColor = System.Drawing.SystemColors.Window;
            this.txtPwd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtPwd.Location = new System.Drawing.Point(381, 10);
            this.txtPwd.MaxLength = 50;
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(100, 22);
            this.txtPwd.TabIndex = 21;
            // 
            // lblImeOper
            // 
            this.lblImeOper.AutoSize = true;
            this.lblImeOper.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblImeOper.Location = new System.Drawing.Point(487, 12);
            this.lblImeOper.Name = "lblImeOper";
            this.lblImeOper.Size = new System.Drawing.Size(14, 16);
            this.lblImeOper.TabIndex = 22;
            this.lblImeOper.Text = "..";
            // 
            // btnLogIn
            // 
            this.btnLogIn.BackColor = System.Drawing.SystemColors.Info;
            this.btnLogIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnLogIn.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btnLogIn.Location = new System.Drawing.Point(315, 8);
            this.btnLogIn.Name = "btnLogIn";
            this.btnLogIn.Size = new System.Drawing.Size(60, 26);
            this.btnLogIn.TabIndex = 23;
            this.btnLogIn.Text = "LogIn";
            this.btnLogIn.UseVisualStyleBackColor = false;
            this.btnLogIn.Click += new System.EventHandler(this.btnLogIn_Click);
            // 
            // txtPS
            // 
            this.txtPS.Location = new System.Drawing.Point(946, 12);
            this.txtPS.Name = "txtPS";
            this.txtPS.ReadOnly = true;
            this.txtPS.Size = new System.Drawing.Size(28, 20);
            this.txtPS.TabIndex = 28;
            this.txtPS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(319, 6);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(319, 6);
            // 
            // ispišiOznačenuFakturuToolStripMenuItem
            // 
            this.ispišiOznačenuFakturuToolStripMenuItem.Name = "ispišiOznačenuFakturuToolStripMenuItem";
            this.ispišiOznačenuFakturuToolStripMenuItem.Size = new System.Drawing.Size(322, 22);
            this.ispišiOznačenuFakturuToolStripMenuItem.Text = "Ispiši označenu fakturu";
            // 
            // ispišiSveFaktureZaPartneraZaPeriodToolStripMenuItem
            // 
            this.ispišiSveFaktureZaPartneraZaPeriodToolStripMenuItem.Name = "ispišiSveFaktureZaPartneraZaPeriodToolStripMenuItem";
            this.ispišiSveFaktureZaPartneraZaPeriodToolStripMenuItem.Size = new System.Drawing.Size(322, 22);
            this.ispišiSveFaktureZaPartneraZaPeriodToolStripMenuItem.Text = "Ispiši sve fakture za partnera za period";
            // 
            // ispišiSveFaktureZaPeriodToolStripMenuItem
            // 
            this.ispišiSveFaktureZaPeriodToolStripMenuItem.Name = "ispišiSveFaktureZaPeriodToolStripMenuItem";
            this.ispišiSveFaktureZaPeriodToolStripMenuItem.Size = new System.Drawing.Size(322, 22);
            this.ispišiSveFaktureZaPeriodToolStripMenuItem.Text = "Ispiši sve fakture za period";
            // 
            // AutoFakturiranje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(998, 482);
            this.Controls.Add(this.lblPS);
            this.Controls.Add(this.txtPS);
            this.Controls.Add(this.rBtnSort2);
            this.Controls.Add(this.rBtnSort1);
            this.Controls.Add(this.btnLogIn);
            this.Controls.Add(this.lblImeOper);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbMkd);
            this.Controls.Add(this.txtPoruka);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoFakturiranje";
            this.Text = "Automatsko periodično fakturiranje - Poslovni subjekt";
            this.Load += new System.EventHandler(this.AutoFakturiranje_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGW_FAKURE_STAVKE)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGW_FAKURE_ALL)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGW_FAKURE_WAIT)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtPoruka;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridView DGW_FAKURE_WAIT;
        private System.Windows.Forms.ComboBox cmbMkd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView DGW_FAKURE_STAVKE;
        private System.Windows.Forms.DataGridView DGW_FAKURE_ALL;
        private System.Windows.Forms.DateTimePicker dtDo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtOd;
        private System.Windows.Forms.DataGridViewTextBoxColumn sifra_mjesta_troska;
        private System.Windows.Forms.DataGridViewTextBoxColumn brj_ulaza;
        private System.Windows.Forms.DataGridViewTextBoxColumn sifra_robe;
        private System.Windows.Forms.DataGridViewTextBoxColumn roba;
        private System.Windows.Forms.DataGridViewTextBoxColumn jedinica_mjere;
        private System.Windows.Forms.DataGridViewTextBoxColumn kolicina;
        private System.Windows.Forms.DataGridViewTextBoxColumn cijena_pr;
        private System.Windows.Forms.DataGridViewTextBoxColumn posto_poreza;
        private System.Windows.Forms.DataGridViewTextBoxColumn rabat_ulaz_izlaz;
        private System.Windows.Forms.DataGridViewTextBoxColumn prodajna;
        private System.Windows.Forms.DataGridViewTextBoxColumn sif_gr;
        private System.Windows.Forms.DataGridViewTextBoxColumn sif_partnera;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_sta;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem item1ToolStripMenuItem;
        private System.Windows.Forms.Label lblMsgFakt;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem obrišiFakturuIzAutomatskogFakturiranjaToolStripMenuItem;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.Label lblImeOper;
        private System.Windows.Forms.Button btnLogIn;
        private System.Windows.Forms.RadioButton rBtnSort1;
        private System.Windows.Forms.RadioButton rBtnSort2;
        private System.Windows.Forms.ToolStripMenuItem napraviFakturuZaOvajDokumentToolStripMenuItem;
        private System.Windows.Forms.TextBox txtPS;
        private System.Windows.Forms.Label lblPS;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem prekrijPrethodnuFakturuSaNovomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tromjesečnoPrenesiUAutomatskoFakturiranjeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem ispišiPopisSvihFakturaZaTekućiPeriodToolStripMenuItem;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridViewTextBoxColumn sifra_blagajne;
        private System.Windows.Forms.DataGridViewTextBoxColumn naz_partnera;
        private System.Windows.Forms.DataGridViewTextBoxColumn broj_ulaza;
        private System.Windows.Forms.DataGridViewTextBoxColumn datum_promjene;
        private System.Windows.Forms.DataGridViewTextBoxColumn tip_obracuna_auto;
        private System.Windows.Forms.DataGridViewTextBoxColumn period_text;
        private System.Windows.Forms.DataGridViewTextBoxColumn vri_maloprodaje;
        private System.Windows.Forms.DataGridViewTextBoxColumn datum_next_auto;
        private System.Windows.Forms.DataGridViewComboBoxColumn status;
        private System.Windows.Forms.DataGridViewTextBoxColumn email_send_auto;
        private System.Windows.Forms.DataGridViewTextBoxColumn email_send_to2;
        private System.Windows.Forms.DataGridViewTextBoxColumn email_send_to3;
        private System.Windows.Forms.DataGridViewTextBoxColumn broj_ulaza_org;
        private System.Windows.Forms.DataGridViewTextBoxColumn subjekt_text;
        private System.Windows.Forms.DataGridViewTextBoxColumn body_text;
        private System.Windows.Forms.DataGridViewTextBoxColumn destination_local_auto;
        private System.Windows.Forms.DataGridViewTextBoxColumn datum_last_auto;
        private System.Windows.Forms.DataGridViewTextBoxColumn opis_operatera;
        private System.Windows.Forms.DataGridViewTextBoxColumn sifra_operatera;
        private System.Windows.Forms.DataGridViewTextBoxColumn sifr_partnera;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem pošaljiEmailZaOvuFakturuToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn dat_promjene;
        private System.Windows.Forms.DataGridViewTextBoxColumn br_ulaza;
        private System.Windows.Forms.DataGridViewTextBoxColumn naziv_partnera;
        private System.Windows.Forms.DataGridViewTextBoxColumn tip_racuna;
        private System.Windows.Forms.DataGridViewTextBoxColumn maticni_id_podkupca;
        private System.Windows.Forms.DataGridViewTextBoxColumn op_operatera;
        private System.Windows.Forms.DataGridViewTextBoxColumn broj_fakture;
        private System.Windows.Forms.DataGridViewTextBoxColumn sif_operatera;
        private System.Windows.Forms.DataGridViewTextBoxColumn sifra_partnera;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_st;
        private System.Windows.Forms.RadioButton rfBtn2;
        private System.Windows.Forms.RadioButton rfBtn1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem ispišiOznačenuFakturuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ispišiSveFaktureZaPartneraZaPeriodToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ispišiSveFaktureZaPeriodToolStripMenuItem;
    }
}
