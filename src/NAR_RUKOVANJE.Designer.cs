using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.ComponentModel;
using System.Drawing;


namespace Lanraren
{
    public partial class NAR_RUKOVANJE : Form
    {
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
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Ispis narukvica");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Ispis aktivnih narukvica");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Ispis arhivskih");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Povrat izgubljenih narukvica");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Aktivne narukvice", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4});
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Ispis narukvica");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Ispis izgubljenih narukvica");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Ispis arhivskih sa izgubljenim");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Povrat izgubljenih narukvica");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Arhivske narukvice", new System.Windows.Forms.TreeNode[] {
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9});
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle48 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle49 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle50 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle51 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle52 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle53 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle54 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle55 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle56 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle57 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle58 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle59 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle60 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle61 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle62 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle63 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle64 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle65 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle66 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle67 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle68 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle69 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle70 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle71 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle72 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle73 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle74 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NAR_RUKOVANJE));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.BTN_REFRESH = new System.Windows.Forms.Button();
            this.BTN_DNEVNI_PRINT = new System.Windows.Forms.Button();
            this.BTN_ARHIVSKI_PRINT = new System.Windows.Forms.Button();
            this.BTN_SHOW_REP = new System.Windows.Forms.Button();
            this.BTN_PRINT_REP = new System.Windows.Forms.Button();
            this.TBC_ARHIVIRANJE = new System.Windows.Forms.TabPage();
            this.SPLIT_ARHIVIRANJE_1 = new System.Windows.Forms.SplitContainer();
            this.SPLIT_ARHIVIRANJE_2 = new System.Windows.Forms.SplitContainer();
            this.GB_ARHIVIRANJE_PAR = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TB_ARHIVIRANJE_N_ZAK = new System.Windows.Forms.TextBox();
            this.TB_ARHIVIRANJE_VR_OD = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TB_ARHIVIRANJE_VR_DO = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TB_ARHIVIRANJE_MKD = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TB_ARHIVIRANJE_ZAK = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SPLIT_ARHIVIRANJE_3 = new System.Windows.Forms.SplitContainer();
            this.CHK_SHOW_ARHIVIRANJE = new System.Windows.Forms.CheckBox();
            this.DT_PICK_OD_ARHIVIRANJE = new System.Windows.Forms.DateTimePicker();
            this.BTN_ARHIVIRANJE_ARHIVA = new System.Windows.Forms.Button();
            this.BTN_ARHIVIRANJE_CHECK = new System.Windows.Forms.Button();
            this.RTB_ARHIVIRANJE = new System.Windows.Forms.RichTextBox();
            this.DG_ARHIVIRANJE = new System.Windows.Forms.DataGridView();
            this.dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.ArchiveBraceletIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cARDatUl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cARVriUla = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cARDatIz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cARVriIz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cARPred = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cARPot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cARRaz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InvoiceExitColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TBC_REPORT = new System.Windows.Forms.TabPage();
            this.SPLIT_REPORT_1 = new System.Windows.Forms.SplitContainer();
            this.SPLIT_REPORT_2 = new System.Windows.Forms.SplitContainer();
            this.SPLIT_REPORT_3 = new System.Windows.Forms.SplitContainer();
            this.PAN_REPORT_1 = new System.Windows.Forms.Panel();
            this.TV_REPORT = new System.Windows.Forms.TreeView();
            this.PAN_REPORT_2 = new System.Windows.Forms.Panel();
            this.DT_PICK_REP_OD = new System.Windows.Forms.DateTimePicker();
            this.DT_PICK_REP_DO = new System.Windows.Forms.DateTimePicker();
            this.VR_PICK_DO_REP = new System.Windows.Forms.DateTimePicker();
            this.VR_PICK_OD_REP = new System.Windows.Forms.DateTimePicker();
            this.SPLIT_REPORT_4 = new System.Windows.Forms.SplitContainer();
            this.DG_REPORT_A = new System.Windows.Forms.DataGridView();
            this.DG_REPORT_B = new System.Windows.Forms.DataGridView();
            this.TBC_ARHIVSKE = new System.Windows.Forms.TabPage();
            this.SPLIT_ARHIVSKI_1 = new System.Windows.Forms.SplitContainer();
            this.CHK_SHOW_ARH = new System.Windows.Forms.CheckBox();
            this.VR_PICK_OD_ARH = new System.Windows.Forms.DateTimePicker();
            this.VR_PICK_DO_ARH = new System.Windows.Forms.DateTimePicker();
            this.DT_PICK_DO = new System.Windows.Forms.DateTimePicker();
            this.LB_ARHIVSKI_BROJ = new System.Windows.Forms.Label();
            this.TB_ARHIVSKI_BROJ = new System.Windows.Forms.TextBox();
            this.LB_ARHIVSKI_PREGLED = new System.Windows.Forms.Label();
            this.CB_ARHIVSKI_PREGLED = new System.Windows.Forms.ComboBox();
            this.DT_PICK_OD = new System.Windows.Forms.DateTimePicker();
            this.TB_SEARCH_ARHIVSKI = new System.Windows.Forms.TextBox();
            this.PB_ARHIVSKI_SEARCH = new System.Windows.Forms.PictureBox();
            this.SPLIT_ARHIVSKI_2 = new System.Windows.Forms.SplitContainer();
            this.SPLIT_ARHIVSKI_3 = new System.Windows.Forms.SplitContainer();
            this.ArchiveGrid = new System.Windows.Forms.DataGridView();
            this.cAimage = new System.Windows.Forms.DataGridViewImageColumn();
            this.cAidNar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cADatumUlaza = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAvrijemaUlaza = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAdatumIzlaza = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAvrijemeIzlaza = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cApredujam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAIznosPotrosen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cARazlika = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cARacIzlaz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LB_ARHIVSKI_BR_RACUN = new System.Windows.Forms.Label();
            this.ArchiveInvoiceCountBox = new System.Windows.Forms.TextBox();
            this.LB_ID_NARUKVICE_ARH = new System.Windows.Forms.Label();
            this.TB_ARHIVSKI_POTROSENO = new System.Windows.Forms.TextBox();
            this.TB_ARHIVSKI_PREDUJAM = new System.Windows.Forms.TextBox();
            this.ArchiveDifferenceBox = new System.Windows.Forms.TextBox();
            this.BTN_ARHIVSKI_RACUNI = new System.Windows.Forms.Button();
            this.SPLIT_ARHIVSKI_4 = new System.Windows.Forms.SplitContainer();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.DG_ARHIVSKI_RACUNI = new System.Windows.Forms.DataGridView();
            this.cARImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.cARMkd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cARBrRacun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cARVrijeme = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cARKnjizio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cARSt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cARIznos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cARDatum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cARZe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DG_ARHIVSKI_STAVKE = new System.Windows.Forms.DataGridView();
            this.cASImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.cASSifra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cASRoba = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cASActiv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cASJedMj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cASKolicina = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cASProdajna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cASIznos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cASSifGr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cASPorez = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cASMt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TB_ARHIVSKI_RACUN_UKUPNO = new System.Windows.Forms.TextBox();
            this.LB_ID_RACUNA_ARH = new System.Windows.Forms.Label();
            this.BTN_ARHIVSKI_STAVKE = new System.Windows.Forms.Button();
            this.TBC_DNEVNE = new System.Windows.Forms.TabPage();
            this.SPLIT_DNEVNI_1 = new System.Windows.Forms.SplitContainer();
            this.CHK_SHOW_DNE = new System.Windows.Forms.CheckBox();
            this.VR_PICK_OD_DNE = new System.Windows.Forms.DateTimePicker();
            this.VR_PICK_DO_DNE = new System.Windows.Forms.DateTimePicker();
            this.LB_DNEVNI_BROJ = new System.Windows.Forms.Label();
            this.TB_DNEVNI_BROJ = new System.Windows.Forms.TextBox();
            this.LB_DNEVNI_PREGLED = new System.Windows.Forms.Label();
            this.CB_DNEVNI_PREGLED = new System.Windows.Forms.ComboBox();
            this.DT_PICK_DNEVNI = new System.Windows.Forms.DateTimePicker();
            this.TB_SEARCH_DNEVNI = new System.Windows.Forms.TextBox();
            this.PB_DNEVNI_SEARCH = new System.Windows.Forms.PictureBox();
            this.SPLIT_DNEVNI_2 = new System.Windows.Forms.SplitContainer();
            this.SPLIT_DNEVNI_3 = new System.Windows.Forms.SplitContainer();
            this.DG_DNEVNI = new System.Windows.Forms.DataGridView();
            this.cDimage = new System.Windows.Forms.DataGridViewImageColumn();
            this.cDidNar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDDatumUlaza = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDvrijemaUlaza = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDdatumIzlaza = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDvrijemeIzlaza = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDpredujam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDIznosPotrosen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDRazlika = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDRacIzlaz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LB_DNEVNI_BR_RACUN = new System.Windows.Forms.Label();
            this.TB_DNEVNI_BR_RAC = new System.Windows.Forms.TextBox();
            this.LB_ID_NARUKVICE = new System.Windows.Forms.Label();
            this.TB_DNEVNI_POTROSENO = new System.Windows.Forms.TextBox();
            this.TB_DNEVNI_PREDUJAM = new System.Windows.Forms.TextBox();
            this.TB_DNEVNI_RAZLIKA = new System.Windows.Forms.TextBox();
            this.BTN_DNEVNI_RACUNI = new System.Windows.Forms.Button();
            this.SPLIT_DNEVNI_4 = new System.Windows.Forms.SplitContainer();
            this.SPLIT_DNEVNI_5 = new System.Windows.Forms.SplitContainer();
            this.DG_DNEVNI_RACUNI = new System.Windows.Forms.DataGridView();
            this.cDRImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.cDRMkd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDRBrRacun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDRVrijeme = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDRKnjizio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDRSt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDRIznos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDRDatum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDRZe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DG_DNEVNI_STAVKE = new System.Windows.Forms.DataGridView();
            this.cDSImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.cDSSifra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDSRoba = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDSActiv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDSJedMj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDSKolicina = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDSProdajna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDSIznos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDSSifGr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDSPorez = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDSMt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TB_DNEVNI_RACUN_UKUPNO = new System.Windows.Forms.TextBox();
            this.LB_ID_RACUNA = new System.Windows.Forms.Label();
            this.BTN_DNEVNI_STAVKE = new System.Windows.Forms.Button();
            this.TAB_NARUKVICE = new System.Windows.Forms.TabControl();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn4 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn5 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn6 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn7 = new System.Windows.Forms.DataGridViewImageColumn();
            this.TBC_ARHIVIRANJE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_ARHIVIRANJE_1)).BeginInit();
            this.SPLIT_ARHIVIRANJE_1.Panel1.SuspendLayout();
            this.SPLIT_ARHIVIRANJE_1.Panel2.SuspendLayout();
            this.SPLIT_ARHIVIRANJE_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_ARHIVIRANJE_2)).BeginInit();
            this.SPLIT_ARHIVIRANJE_2.Panel1.SuspendLayout();
            this.SPLIT_ARHIVIRANJE_2.Panel2.SuspendLayout();
            this.SPLIT_ARHIVIRANJE_2.SuspendLayout();
            this.GB_ARHIVIRANJE_PAR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_ARHIVIRANJE_3)).BeginInit();
            this.SPLIT_ARHIVIRANJE_3.Panel1.SuspendLayout();
            this.SPLIT_ARHIVIRANJE_3.Panel2.SuspendLayout();
            this.SPLIT_ARHIVIRANJE_3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DG_ARHIVIRANJE)).BeginInit();
            this.TBC_REPORT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_REPORT_1)).BeginInit();
            this.SPLIT_REPORT_1.Panel1.SuspendLayout();
            this.SPLIT_REPORT_1.Panel2.SuspendLayout();
            this.SPLIT_REPORT_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_REPORT_2)).BeginInit();
            this.SPLIT_REPORT_2.Panel1.SuspendLayout();
            this.SPLIT_REPORT_2.Panel2.SuspendLayout();
            this.SPLIT_REPORT_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_REPORT_3)).BeginInit();
            this.SPLIT_REPORT_3.Panel1.SuspendLayout();
            this.SPLIT_REPORT_3.Panel2.SuspendLayout();
            this.SPLIT_REPORT_3.SuspendLayout();
            this.PAN_REPORT_1.SuspendLayout();
            this.PAN_REPORT_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_REPORT_4)).BeginInit();
            this.SPLIT_REPORT_4.Panel1.SuspendLayout();
            this.SPLIT_REPORT_4.Panel2.SuspendLayout();
            this.SPLIT_REPORT_4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DG_REPORT_A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DG_REPORT_B)).BeginInit();
            this.TBC_ARHIVSKE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_ARHIVSKI_1)).BeginInit();
            this.SPLIT_ARHIVSKI_1.Panel1.SuspendLayout();
            this.SPLIT_ARHIVSKI_1.Panel2.SuspendLayout();
            this.SPLIT_ARHIVSKI_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_ARHIVSKI_SEARCH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_ARHIVSKI_2)).BeginInit();
            this.SPLIT_ARHIVSKI_2.Panel1.SuspendLayout();
            this.SPLIT_ARHIVSKI_2.Panel2.SuspendLayout();
            this.SPLIT_ARHIVSKI_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_ARHIVSKI_3)).BeginInit();
            this.SPLIT_ARHIVSKI_3.Panel1.SuspendLayout();
            this.SPLIT_ARHIVSKI_3.Panel2.SuspendLayout();
            this.SPLIT_ARHIVSKI_3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ArchiveGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_ARHIVSKI_4)).BeginInit();
            this.SPLIT_ARHIVSKI_4.Panel1.SuspendLayout();
            this.SPLIT_ARHIVSKI_4.Panel2.SuspendLayout();
            this.SPLIT_ARHIVSKI_4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DG_ARHIVSKI_RACUNI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DG_ARHIVSKI_STAVKE)).BeginInit();
            this.TBC_DNEVNE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_DNEVNI_1)).BeginInit();
            this.SPLIT_DNEVNI_1.Panel1.SuspendLayout();
            this.SPLIT_DNEVNI_1.Panel2.SuspendLayout();
            this.SPLIT_DNEVNI_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_DNEVNI_SEARCH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_DNEVNI_2)).BeginInit();
            this.SPLIT_DNEVNI_2.Panel1.SuspendLayout();
            this.SPLIT_DNEVNI_2.Panel2.SuspendLayout();
            this.SPLIT_DNEVNI_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_DNEVNI_3)).BeginInit();
            this.SPLIT_DNEVNI_3.Panel1.SuspendLayout();
            this.SPLIT_DNEVNI_3.Panel2.SuspendLayout();
            this.SPLIT_DNEVNI_3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DG_DNEVNI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_DNEVNI_4)).BeginInit();
            this.SPLIT_DNEVNI_4.Panel1.SuspendLayout();
            this.SPLIT_DNEVNI_4.Panel2.SuspendLayout();
            this.SPLIT_DNEVNI_4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_DNEVNI_5)).BeginInit();
            this.SPLIT_DNEVNI_5.Panel1.SuspendLayout();
            this.SPLIT_DNEVNI_5.Panel2.SuspendLayout();
            this.SPLIT_DNEVNI_5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DG_DNEVNI_RACUNI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DG_DNEVNI_STAVKE)).BeginInit();
            this.TAB_NARUKVICE.SuspendLayout();
            this.SuspendLayout();
            // 
            // BTN_REFRESH
            // 
            this.BTN_REFRESH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_REFRESH.Image = global::Lanraren.Properties.Resources.Refresh_16x;
            this.BTN_REFRESH.Location = new System.Drawing.Point(479, 39);
            this.BTN_REFRESH.Name = "BTN_REFRESH";
            this.BTN_REFRESH.Size = new System.Drawing.Size(55, 25);
            this.BTN_REFRESH.TabIndex = 18;
            this.BTN_REFRESH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.BTN_REFRESH, "Refresh");
            this.BTN_REFRESH.UseVisualStyleBackColor = true;
            this.BTN_REFRESH.Click += new System.EventHandler(this.BTN_REFRESH_Click);
            // 
            // BTN_DNEVNI_PRINT
            // 
            this.BTN_DNEVNI_PRINT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_DNEVNI_PRINT.Image = global::Lanraren.Properties.Resources.Print_24x;
            this.BTN_DNEVNI_PRINT.Location = new System.Drawing.Point(950, 3);
            this.BTN_DNEVNI_PRINT.Name = "BTN_DNEVNI_PRINT";
            this.BTN_DNEVNI_PRINT.Size = new System.Drawing.Size(37, 27);
            this.BTN_DNEVNI_PRINT.TabIndex = 7;
            this.BTN_DNEVNI_PRINT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.BTN_DNEVNI_PRINT, "Ispis stavki po narukvici ");
            this.BTN_DNEVNI_PRINT.UseVisualStyleBackColor = true;
            this.BTN_DNEVNI_PRINT.Click += new System.EventHandler(this.BTN_DNEVNI_PRINT_Click);
            // 
            // BTN_ARHIVSKI_PRINT
            // 
            this.BTN_ARHIVSKI_PRINT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_ARHIVSKI_PRINT.Image = global::Lanraren.Properties.Resources.Print_24x;
            this.BTN_ARHIVSKI_PRINT.Location = new System.Drawing.Point(950, 3);
            this.BTN_ARHIVSKI_PRINT.Name = "BTN_ARHIVSKI_PRINT";
            this.BTN_ARHIVSKI_PRINT.Size = new System.Drawing.Size(37, 27);
            this.BTN_ARHIVSKI_PRINT.TabIndex = 7;
            this.BTN_ARHIVSKI_PRINT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.BTN_ARHIVSKI_PRINT, "Ispis stavki po narukvici ");
            this.BTN_ARHIVSKI_PRINT.UseVisualStyleBackColor = true;
            this.BTN_ARHIVSKI_PRINT.Click += new System.EventHandler(this.BTN_ARHIVSKI_PRINT_Click);
            // 
            // BTN_SHOW_REP
            // 
            this.BTN_SHOW_REP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_SHOW_REP.Image = global::Lanraren.Properties.Resources.ShowGrid_16x;
            this.BTN_SHOW_REP.Location = new System.Drawing.Point(169, 8);
            this.BTN_SHOW_REP.Name = "BTN_SHOW_REP";
            this.BTN_SHOW_REP.Size = new System.Drawing.Size(37, 27);
            this.BTN_SHOW_REP.TabIndex = 15;
            this.BTN_SHOW_REP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.BTN_SHOW_REP, "Prikaži tablicu");
            this.BTN_SHOW_REP.UseVisualStyleBackColor = true;
            this.BTN_SHOW_REP.Click += new System.EventHandler(this.BTN_SHOW_REP_Click);
            // 
            // BTN_PRINT_REP
            // 
            this.BTN_PRINT_REP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_PRINT_REP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BTN_PRINT_REP.Image = global::Lanraren.Properties.Resources.Print_24x;
            this.BTN_PRINT_REP.Location = new System.Drawing.Point(212, 8);
            this.BTN_PRINT_REP.Name = "BTN_PRINT_REP";
            this.BTN_PRINT_REP.Size = new System.Drawing.Size(37, 27);
            this.BTN_PRINT_REP.TabIndex = 14;
            this.BTN_PRINT_REP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.BTN_PRINT_REP, "Ispis");
            this.BTN_PRINT_REP.UseVisualStyleBackColor = true;
            this.BTN_PRINT_REP.Click += new System.EventHandler(this.BTN_PRINT_REP_Click);
            // 
            // TBC_ARHIVIRANJE
            // 
            this.TBC_ARHIVIRANJE.Controls.Add(this.SPLIT_ARHIVIRANJE_1);
            this.TBC_ARHIVIRANJE.Location = new System.Drawing.Point(4, 24);
            this.TBC_ARHIVIRANJE.Name = "TBC_ARHIVIRANJE";
            this.TBC_ARHIVIRANJE.Size = new System.Drawing.Size(1000, 623);
            this.TBC_ARHIVIRANJE.TabIndex = 2;
            this.TBC_ARHIVIRANJE.Text = "Arhiviranje narukvica";
            this.TBC_ARHIVIRANJE.UseVisualStyleBackColor = true;
            // 
            // SPLIT_ARHIVIRANJE_1
            // 
            this.SPLIT_ARHIVIRANJE_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPLIT_ARHIVIRANJE_1.Location = new System.Drawing.Point(0, 0);
            this.SPLIT_ARHIVIRANJE_1.Name = "SPLIT_ARHIVIRANJE_1";
            // 
            // SPLIT_ARHIVIRANJE_1.Panel1
            // 
            this.SPLIT_ARHIVIRANJE_1.Panel1.Controls.Add(this.SPLIT_ARHIVIRANJE_2);
            // 
            // SPLIT_ARHIVIRANJE_1.Panel2
            // 
            this.SPLIT_ARHIVIRANJE_1.Panel2.Controls.Add(this.DG_ARHIVIRANJE);
            this.SPLIT_ARHIVIRANJE_1.Size = new System.Drawing.Size(1000, 623);
            this.SPLIT_ARHIVIRANJE_1.SplitterDistance = 227;
            this.SPLIT_ARHIVIRANJE_1.TabIndex = 0;
            // 
            // SPLIT_ARHIVIRANJE_2
            // 
            this.SPLIT_ARHIVIRANJE_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPLIT_ARHIVIRANJE_2.Location = new System.Drawing.Point(0, 0);
            this.SPLIT_ARHIVIRANJE_2.Name = "SPLIT_ARHIVIRANJE_2";
            this.SPLIT_ARHIVIRANJE_2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SPLIT_ARHIVIRANJE_2.Panel1
            // 
            this.SPLIT_ARHIVIRANJE_2.Panel1.Controls.Add(this.GB_ARHIVIRANJE_PAR);
            // 
            // SPLIT_ARHIVIRANJE_2.Panel2
            // 
            this.SPLIT_ARHIVIRANJE_2.Panel2.Controls.Add(this.SPLIT_ARHIVIRANJE_3);
            this.SPLIT_ARHIVIRANJE_2.Size = new System.Drawing.Size(227, 623);
            this.SPLIT_ARHIVIRANJE_2.SplitterDistance = 202;
            this.SPLIT_ARHIVIRANJE_2.TabIndex = 10;
            // 
            // GB_ARHIVIRANJE_PAR
            // 
            this.GB_ARHIVIRANJE_PAR.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.GB_ARHIVIRANJE_PAR.Controls.Add(this.label1);
            this.GB_ARHIVIRANJE_PAR.Controls.Add(this.TB_ARHIVIRANJE_N_ZAK);
            this.GB_ARHIVIRANJE_PAR.Controls.Add(this.TB_ARHIVIRANJE_VR_OD);
            this.GB_ARHIVIRANJE_PAR.Controls.Add(this.label5);
            this.GB_ARHIVIRANJE_PAR.Controls.Add(this.TB_ARHIVIRANJE_VR_DO);
            this.GB_ARHIVIRANJE_PAR.Controls.Add(this.label4);
            this.GB_ARHIVIRANJE_PAR.Controls.Add(this.TB_ARHIVIRANJE_MKD);
            this.GB_ARHIVIRANJE_PAR.Controls.Add(this.label3);
            this.GB_ARHIVIRANJE_PAR.Controls.Add(this.TB_ARHIVIRANJE_ZAK);
            this.GB_ARHIVIRANJE_PAR.Controls.Add(this.label2);
            this.GB_ARHIVIRANJE_PAR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB_ARHIVIRANJE_PAR.Location = new System.Drawing.Point(0, 0);
            this.GB_ARHIVIRANJE_PAR.Name = "GB_ARHIVIRANJE_PAR";
            this.GB_ARHIVIRANJE_PAR.Size = new System.Drawing.Size(227, 202);
            this.GB_ARHIVIRANJE_PAR.TabIndex = 9;
            this.GB_ARHIVIRANJE_PAR.TabStop = false;
            this.GB_ARHIVIRANJE_PAR.Text = "Parametri arhiviranja";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 172);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 15);
            this.label1.TabIndex = 10;
            this.label1.Text = "Akt.nar. zaključka:";
            // 
            // TB_ARHIVIRANJE_N_ZAK
            // 
            this.TB_ARHIVIRANJE_N_ZAK.Location = new System.Drawing.Point(108, 169);
            this.TB_ARHIVIRANJE_N_ZAK.Name = "TB_ARHIVIRANJE_N_ZAK";
            this.TB_ARHIVIRANJE_N_ZAK.ReadOnly = true;
            this.TB_ARHIVIRANJE_N_ZAK.Size = new System.Drawing.Size(100, 21);
            this.TB_ARHIVIRANJE_N_ZAK.TabIndex = 9;
            this.TB_ARHIVIRANJE_N_ZAK.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_ARHIVIRANJE_VR_OD
            // 
            this.TB_ARHIVIRANJE_VR_OD.Location = new System.Drawing.Point(108, 27);
            this.TB_ARHIVIRANJE_VR_OD.Name = "TB_ARHIVIRANJE_VR_OD";
            this.TB_ARHIVIRANJE_VR_OD.ReadOnly = true;
            this.TB_ARHIVIRANJE_VR_OD.Size = new System.Drawing.Size(100, 21);
            this.TB_ARHIVIRANJE_VR_OD.TabIndex = 0;
            this.TB_ARHIVIRANJE_VR_OD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(36, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 15);
            this.label5.TabIndex = 8;
            this.label5.Text = "Vrijeme do:";
            // 
            // TB_ARHIVIRANJE_VR_DO
            // 
            this.TB_ARHIVIRANJE_VR_DO.Location = new System.Drawing.Point(108, 63);
            this.TB_ARHIVIRANJE_VR_DO.Name = "TB_ARHIVIRANJE_VR_DO";
            this.TB_ARHIVIRANJE_VR_DO.ReadOnly = true;
            this.TB_ARHIVIRANJE_VR_DO.Size = new System.Drawing.Size(100, 21);
            this.TB_ARHIVIRANJE_VR_DO.TabIndex = 1;
            this.TB_ARHIVIRANJE_VR_DO.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(26, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 15);
            this.label4.TabIndex = 7;
            this.label4.Text = "Mkd osnovni:";
            // 
            // TB_ARHIVIRANJE_MKD
            // 
            this.TB_ARHIVIRANJE_MKD.Location = new System.Drawing.Point(108, 98);
            this.TB_ARHIVIRANJE_MKD.Name = "TB_ARHIVIRANJE_MKD";
            this.TB_ARHIVIRANJE_MKD.ReadOnly = true;
            this.TB_ARHIVIRANJE_MKD.Size = new System.Drawing.Size(100, 21);
            this.TB_ARHIVIRANJE_MKD.TabIndex = 2;
            this.TB_ARHIVIRANJE_MKD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 137);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 15);
            this.label3.TabIndex = 6;
            this.label3.Text = "Aktivan zaključka:";
            // 
            // TB_ARHIVIRANJE_ZAK
            // 
            this.TB_ARHIVIRANJE_ZAK.Location = new System.Drawing.Point(108, 134);
            this.TB_ARHIVIRANJE_ZAK.Name = "TB_ARHIVIRANJE_ZAK";
            this.TB_ARHIVIRANJE_ZAK.ReadOnly = true;
            this.TB_ARHIVIRANJE_ZAK.Size = new System.Drawing.Size(100, 21);
            this.TB_ARHIVIRANJE_ZAK.TabIndex = 3;
            this.TB_ARHIVIRANJE_ZAK.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(36, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 15);
            this.label2.TabIndex = 5;
            this.label2.Text = "Vrijeme od:";
            // 
            // SPLIT_ARHIVIRANJE_3
            // 
            this.SPLIT_ARHIVIRANJE_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPLIT_ARHIVIRANJE_3.Location = new System.Drawing.Point(0, 0);
            this.SPLIT_ARHIVIRANJE_3.Name = "SPLIT_ARHIVIRANJE_3";
            this.SPLIT_ARHIVIRANJE_3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SPLIT_ARHIVIRANJE_3.Panel1
            // 
            this.SPLIT_ARHIVIRANJE_3.Panel1.Controls.Add(this.CHK_SHOW_ARHIVIRANJE);
            this.SPLIT_ARHIVIRANJE_3.Panel1.Controls.Add(this.DT_PICK_OD_ARHIVIRANJE);
            this.SPLIT_ARHIVIRANJE_3.Panel1.Controls.Add(this.BTN_ARHIVIRANJE_ARHIVA);
            this.SPLIT_ARHIVIRANJE_3.Panel1.Controls.Add(this.BTN_ARHIVIRANJE_CHECK);
            // 
            // SPLIT_ARHIVIRANJE_3.Panel2
            // 
            this.SPLIT_ARHIVIRANJE_3.Panel2.Controls.Add(this.RTB_ARHIVIRANJE);
            this.SPLIT_ARHIVIRANJE_3.Size = new System.Drawing.Size(227, 417);
            this.SPLIT_ARHIVIRANJE_3.SplitterDistance = 138;
            this.SPLIT_ARHIVIRANJE_3.TabIndex = 0;
            // 
            // CHK_SHOW_ARHIVIRANJE
            // 
            this.CHK_SHOW_ARHIVIRANJE.AutoSize = true;
            this.CHK_SHOW_ARHIVIRANJE.Location = new System.Drawing.Point(47, 109);
            this.CHK_SHOW_ARHIVIRANJE.Name = "CHK_SHOW_ARHIVIRANJE";
            this.CHK_SHOW_ARHIVIRANJE.Size = new System.Drawing.Size(15, 14);
            this.CHK_SHOW_ARHIVIRANJE.TabIndex = 15;
            this.CHK_SHOW_ARHIVIRANJE.UseVisualStyleBackColor = true;
            this.CHK_SHOW_ARHIVIRANJE.CheckedChanged += new System.EventHandler(this.CHK_SHOW_ARHIVIRANJE_CheckedChanged);
            // 
            // DT_PICK_OD_ARHIVIRANJE
            // 
            this.DT_PICK_OD_ARHIVIRANJE.Enabled = false;
            this.DT_PICK_OD_ARHIVIRANJE.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DT_PICK_OD_ARHIVIRANJE.Location = new System.Drawing.Point(67, 105);
            this.DT_PICK_OD_ARHIVIRANJE.Name = "DT_PICK_OD_ARHIVIRANJE";
            this.DT_PICK_OD_ARHIVIRANJE.Size = new System.Drawing.Size(109, 21);
            this.DT_PICK_OD_ARHIVIRANJE.TabIndex = 14;
            this.DT_PICK_OD_ARHIVIRANJE.ValueChanged += new System.EventHandler(this.DT_PICK_OD_ARHIVIRANJE_ValueChanged);
            // 
            // BTN_ARHIVIRANJE_ARHIVA
            // 
            this.BTN_ARHIVIRANJE_ARHIVA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_ARHIVIRANJE_ARHIVA.Image = global::Lanraren.Properties.Resources.History_16x;
            this.BTN_ARHIVIRANJE_ARHIVA.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTN_ARHIVIRANJE_ARHIVA.Location = new System.Drawing.Point(47, 61);
            this.BTN_ARHIVIRANJE_ARHIVA.Name = "BTN_ARHIVIRANJE_ARHIVA";
            this.BTN_ARHIVIRANJE_ARHIVA.Size = new System.Drawing.Size(129, 27);
            this.BTN_ARHIVIRANJE_ARHIVA.TabIndex = 8;
            this.BTN_ARHIVIRANJE_ARHIVA.Text = "Arhiviraj narukvice";
            this.BTN_ARHIVIRANJE_ARHIVA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTN_ARHIVIRANJE_ARHIVA.UseVisualStyleBackColor = true;
            this.BTN_ARHIVIRANJE_ARHIVA.Click += new System.EventHandler(this.BTN_ARHIVIRANJE_ARHIVA_Click);
            // 
            // BTN_ARHIVIRANJE_CHECK
            // 
            this.BTN_ARHIVIRANJE_CHECK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_ARHIVIRANJE_CHECK.Image = global::Lanraren.Properties.Resources.CheckAdd_16x;
            this.BTN_ARHIVIRANJE_CHECK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTN_ARHIVIRANJE_CHECK.Location = new System.Drawing.Point(47, 17);
            this.BTN_ARHIVIRANJE_CHECK.Name = "BTN_ARHIVIRANJE_CHECK";
            this.BTN_ARHIVIRANJE_CHECK.Size = new System.Drawing.Size(129, 27);
            this.BTN_ARHIVIRANJE_CHECK.TabIndex = 7;
            this.BTN_ARHIVIRANJE_CHECK.Text = "Provjeri narukvice";
            this.BTN_ARHIVIRANJE_CHECK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTN_ARHIVIRANJE_CHECK.UseVisualStyleBackColor = true;
            this.BTN_ARHIVIRANJE_CHECK.Click += new System.EventHandler(this.BTN_ARHIVIRANJE_CHECK_Click);
            // 
            // RTB_ARHIVIRANJE
            // 
            this.RTB_ARHIVIRANJE.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.RTB_ARHIVIRANJE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RTB_ARHIVIRANJE.Location = new System.Drawing.Point(0, 0);
            this.RTB_ARHIVIRANJE.Name = "RTB_ARHIVIRANJE";
            this.RTB_ARHIVIRANJE.Size = new System.Drawing.Size(227, 275);
            this.RTB_ARHIVIRANJE.TabIndex = 0;
            this.RTB_ARHIVIRANJE.Text = "";
            // 
            // DG_ARHIVIRANJE
            // 
            this.DG_ARHIVIRANJE.AllowUserToAddRows = false;
            this.DG_ARHIVIRANJE.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.DG_ARHIVIRANJE.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DG_ARHIVIRANJE.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.DG_ARHIVIRANJE.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG_ARHIVIRANJE.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn3,
            this.ArchiveBraceletIdColumn,
            this.cARDatUl,
            this.cARVriUla,
            this.cARDatIz,
            this.cARVriIz,
            this.cARPred,
            this.cARPot,
            this.cARRaz,
            this.InvoiceExitColumn});
            this.DG_ARHIVIRANJE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DG_ARHIVIRANJE.Location = new System.Drawing.Point(0, 0);
            this.DG_ARHIVIRANJE.Name = "DG_ARHIVIRANJE";
            this.DG_ARHIVIRANJE.ReadOnly = true;
            this.DG_ARHIVIRANJE.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.DG_ARHIVIRANJE.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.DG_ARHIVIRANJE.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DG_ARHIVIRANJE.Size = new System.Drawing.Size(769, 623);
            this.DG_ARHIVIRANJE.TabIndex = 1;
            this.DG_ARHIVIRANJE.Sorted += new System.EventHandler(this.DG_ARHIVIRANJE_Sorted);
            // 
            // dataGridViewImageColumn3
            // 
            this.dataGridViewImageColumn3.HeaderText = "";
            this.dataGridViewImageColumn3.Image = global::Lanraren.Properties.Resources.Actor_16x;
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            this.dataGridViewImageColumn3.ReadOnly = true;
            this.dataGridViewImageColumn3.Width = 50;
            // 
            // ArchiveBraceletIdColumn
            // 
            this.ArchiveBraceletIdColumn.DataPropertyName = "stol";
            this.ArchiveBraceletIdColumn.HeaderText = "Id narukvice";
            this.ArchiveBraceletIdColumn.Name = "cARidNar";
            this.ArchiveBraceletIdColumn.ReadOnly = true;
            this.ArchiveBraceletIdColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ArchiveBraceletIdColumn.Width = 110;
            // 
            // cARDatUl
            // 
            this.cARDatUl.DataPropertyName = "datum_promjene";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cARDatUl.DefaultCellStyle = dataGridViewCellStyle3;
            this.cARDatUl.HeaderText = "Datum ulaza";
            this.cARDatUl.Name = "cARDatUl";
            this.cARDatUl.ReadOnly = true;
            this.cARDatUl.Width = 90;
            // 
            // cARVriUla
            // 
            this.cARVriUla.DataPropertyName = "vrijeme";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cARVriUla.DefaultCellStyle = dataGridViewCellStyle4;
            this.cARVriUla.HeaderText = "Vrijeme ulaza";
            this.cARVriUla.Name = "cARVriUla";
            this.cARVriUla.ReadOnly = true;
            this.cARVriUla.Width = 90;
            // 
            // cARDatIz
            // 
            this.cARDatIz.DataPropertyName = "izlaz_datum_promjene";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cARDatIz.DefaultCellStyle = dataGridViewCellStyle5;
            this.cARDatIz.HeaderText = "Datum izlaza";
            this.cARDatIz.Name = "cARDatIz";
            this.cARDatIz.ReadOnly = true;
            this.cARDatIz.Width = 95;
            // 
            // cARVriIz
            // 
            this.cARVriIz.DataPropertyName = "izlaz_vrijeme";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cARVriIz.DefaultCellStyle = dataGridViewCellStyle6;
            this.cARVriIz.HeaderText = "Vrijeme izlaza";
            this.cARVriIz.Name = "cARVriIz";
            this.cARVriIz.ReadOnly = true;
            this.cARVriIz.Width = 95;
            // 
            // cARPred
            // 
            this.cARPred.DataPropertyName = "predujam";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Format = "0.00";
            this.cARPred.DefaultCellStyle = dataGridViewCellStyle7;
            this.cARPred.HeaderText = "Predujam";
            this.cARPred.Name = "cARPred";
            this.cARPred.ReadOnly = true;
            this.cARPred.Width = 75;
            // 
            // cARPot
            // 
            this.cARPot.DataPropertyName = "prodajna";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.Format = "0.00";
            this.cARPot.DefaultCellStyle = dataGridViewCellStyle8;
            this.cARPot.HeaderText = "Iznos potrošenog";
            this.cARPot.Name = "cARPot";
            this.cARPot.ReadOnly = true;
            this.cARPot.Width = 75;
            // 
            // cARRaz
            // 
            this.cARRaz.DataPropertyName = "razlika";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.Format = "0.00";
            this.cARRaz.DefaultCellStyle = dataGridViewCellStyle9;
            this.cARRaz.HeaderText = "Razlika";
            this.cARRaz.Name = "cARRaz";
            this.cARRaz.ReadOnly = true;
            this.cARRaz.Width = 75;
            // 
            // InvoiceExitColumn
            // 
            this.InvoiceExitColumn.DataPropertyName = "izlaz_broj_racuna";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.InvoiceExitColumn.DefaultCellStyle = dataGridViewCellStyle10;
            this.InvoiceExitColumn.HeaderText = "Račun izlaza";
            this.InvoiceExitColumn.Name = "cARRacIzlaz";
            this.InvoiceExitColumn.ReadOnly = true;
            // 
            // TBC_REPORT
            // 
            this.TBC_REPORT.Controls.Add(this.SPLIT_REPORT_1);
            this.TBC_REPORT.Location = new System.Drawing.Point(4, 24);
            this.TBC_REPORT.Name = "TBC_REPORT";
            this.TBC_REPORT.Size = new System.Drawing.Size(1000, 623);
            this.TBC_REPORT.TabIndex = 4;
            this.TBC_REPORT.Text = "Pregled podataka";
            this.TBC_REPORT.UseVisualStyleBackColor = true;
            // 
            // SPLIT_REPORT_1
            // 
            this.SPLIT_REPORT_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPLIT_REPORT_1.Location = new System.Drawing.Point(0, 0);
            this.SPLIT_REPORT_1.Name = "SPLIT_REPORT_1";
            // 
            // SPLIT_REPORT_1.Panel1
            // 
            this.SPLIT_REPORT_1.Panel1.Controls.Add(this.SPLIT_REPORT_2);
            // 
            // SPLIT_REPORT_1.Panel2
            // 
            this.SPLIT_REPORT_1.Panel2.Controls.Add(this.SPLIT_REPORT_4);
            this.SPLIT_REPORT_1.Size = new System.Drawing.Size(1000, 623);
            this.SPLIT_REPORT_1.SplitterDistance = 254;
            this.SPLIT_REPORT_1.TabIndex = 0;
            // 
            // SPLIT_REPORT_2
            // 
            this.SPLIT_REPORT_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPLIT_REPORT_2.Location = new System.Drawing.Point(0, 0);
            this.SPLIT_REPORT_2.Name = "SPLIT_REPORT_2";
            this.SPLIT_REPORT_2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SPLIT_REPORT_2.Panel1
            // 
            this.SPLIT_REPORT_2.Panel1.Controls.Add(this.SPLIT_REPORT_3);
            // 
            // SPLIT_REPORT_2.Panel2
            // 
            this.SPLIT_REPORT_2.Panel2.Controls.Add(this.PAN_REPORT_2);
            this.SPLIT_REPORT_2.Size = new System.Drawing.Size(254, 623);
            this.SPLIT_REPORT_2.SplitterDistance = 425;
            this.SPLIT_REPORT_2.TabIndex = 18;
            // 
            // SPLIT_REPORT_3
            // 
            this.SPLIT_REPORT_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPLIT_REPORT_3.Location = new System.Drawing.Point(0, 0);
            this.SPLIT_REPORT_3.Name = "SPLIT_REPORT_3";
            this.SPLIT_REPORT_3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SPLIT_REPORT_3.Panel1
            // 
            this.SPLIT_REPORT_3.Panel1.Controls.Add(this.PAN_REPORT_1);
            // 
            // SPLIT_REPORT_3.Panel2
            // 
            this.SPLIT_REPORT_3.Panel2.Controls.Add(this.TV_REPORT);
            this.SPLIT_REPORT_3.Size = new System.Drawing.Size(254, 425);
            this.SPLIT_REPORT_3.SplitterDistance = 45;
            this.SPLIT_REPORT_3.TabIndex = 18;
            // 
            // PAN_REPORT_1
            // 
            this.PAN_REPORT_1.BackColor = System.Drawing.Color.Lavender;
            this.PAN_REPORT_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PAN_REPORT_1.Controls.Add(this.BTN_SHOW_REP);
            this.PAN_REPORT_1.Controls.Add(this.BTN_PRINT_REP);
            this.PAN_REPORT_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PAN_REPORT_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PAN_REPORT_1.Location = new System.Drawing.Point(0, 0);
            this.PAN_REPORT_1.Name = "PAN_REPORT_1";
            this.PAN_REPORT_1.Size = new System.Drawing.Size(254, 45);
            this.PAN_REPORT_1.TabIndex = 15;
            // 
            // TV_REPORT
            // 
            this.TV_REPORT.BackColor = System.Drawing.SystemColors.Window;
            this.TV_REPORT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TV_REPORT.HideSelection = false;
            this.TV_REPORT.Location = new System.Drawing.Point(0, 0);
            this.TV_REPORT.Name = "TV_REPORT";
            treeNode1.Name = "Aktivna_Sve_Nar";
            treeNode1.Text = "Ispis narukvica";
            treeNode2.Name = "Aktivna";
            treeNode2.Text = "Ispis aktivnih narukvica";
            treeNode3.Name = "Arhivske";
            treeNode3.Text = "Ispis arhivskih";
            treeNode4.Name = "Aktivna_Povrat";
            treeNode4.Text = "Povrat izgubljenih narukvica";
            treeNode5.Name = "Node_Aktivni";
            treeNode5.Text = "Aktivne narukvice";
            treeNode6.Name = "Arhivske_Narukvice";
            treeNode6.Text = "Ispis narukvica";
            treeNode7.Name = "Arhivske_Izgubljene";
            treeNode7.Text = "Ispis izgubljenih narukvica";
            treeNode8.Name = "Arhivske_Arh_Izg";
            treeNode8.Text = "Ispis arhivskih sa izgubljenim";
            treeNode9.Name = "Arhiva_Povrat";
            treeNode9.Text = "Povrat izgubljenih narukvica";
            treeNode10.Name = "Node_Arhivske";
            treeNode10.Text = "Arhivske narukvice";
            this.TV_REPORT.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode5,
            treeNode10});
            this.TV_REPORT.Size = new System.Drawing.Size(254, 376);
            this.TV_REPORT.TabIndex = 17;
            this.TV_REPORT.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TV_REPORT_AfterSelect);
            // 
            // PAN_REPORT_2
            // 
            this.PAN_REPORT_2.BackColor = System.Drawing.Color.Lavender;
            this.PAN_REPORT_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PAN_REPORT_2.Controls.Add(this.DT_PICK_REP_OD);
            this.PAN_REPORT_2.Controls.Add(this.DT_PICK_REP_DO);
            this.PAN_REPORT_2.Controls.Add(this.VR_PICK_DO_REP);
            this.PAN_REPORT_2.Controls.Add(this.VR_PICK_OD_REP);
            this.PAN_REPORT_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PAN_REPORT_2.Location = new System.Drawing.Point(0, 0);
            this.PAN_REPORT_2.Name = "PAN_REPORT_2";
            this.PAN_REPORT_2.Size = new System.Drawing.Size(254, 194);
            this.PAN_REPORT_2.TabIndex = 17;
            // 
            // DT_PICK_REP_OD
            // 
            this.DT_PICK_REP_OD.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DT_PICK_REP_OD.Location = new System.Drawing.Point(13, 12);
            this.DT_PICK_REP_OD.Name = "DT_PICK_REP_OD";
            this.DT_PICK_REP_OD.Size = new System.Drawing.Size(109, 21);
            this.DT_PICK_REP_OD.TabIndex = 13;
            this.DT_PICK_REP_OD.ValueChanged += new System.EventHandler(this.DT_PICK_REP_OD_ValueChanged);
            // 
            // DT_PICK_REP_DO
            // 
            this.DT_PICK_REP_DO.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DT_PICK_REP_DO.Location = new System.Drawing.Point(128, 12);
            this.DT_PICK_REP_DO.Name = "DT_PICK_REP_DO";
            this.DT_PICK_REP_DO.Size = new System.Drawing.Size(109, 21);
            this.DT_PICK_REP_DO.TabIndex = 12;
            this.DT_PICK_REP_DO.ValueChanged += new System.EventHandler(this.DT_PICK_REP_DO_ValueChanged);
            // 
            // VR_PICK_DO_REP
            // 
            this.VR_PICK_DO_REP.Checked = false;
            this.VR_PICK_DO_REP.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.VR_PICK_DO_REP.Location = new System.Drawing.Point(128, 39);
            this.VR_PICK_DO_REP.Name = "VR_PICK_DO_REP";
            this.VR_PICK_DO_REP.ShowCheckBox = true;
            this.VR_PICK_DO_REP.ShowUpDown = true;
            this.VR_PICK_DO_REP.Size = new System.Drawing.Size(109, 21);
            this.VR_PICK_DO_REP.TabIndex = 15;
            this.VR_PICK_DO_REP.ValueChanged += new System.EventHandler(this.VR_PICK_DO_REP_ValueChanged);
            // 
            // VR_PICK_OD_REP
            // 
            this.VR_PICK_OD_REP.Checked = false;
            this.VR_PICK_OD_REP.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.VR_PICK_OD_REP.Location = new System.Drawing.Point(13, 39);
            this.VR_PICK_OD_REP.Name = "VR_PICK_OD_REP";
            this.VR_PICK_OD_REP.ShowCheckBox = true;
            this.VR_PICK_OD_REP.ShowUpDown = true;
            this.VR_PICK_OD_REP.Size = new System.Drawing.Size(109, 21);
            this.VR_PICK_OD_REP.TabIndex = 16;
            this.VR_PICK_OD_REP.ValueChanged += new System.EventHandler(this.VR_PICK_OD_REP_ValueChanged);
            // 
            // SPLIT_REPORT_4
            // 
            this.SPLIT_REPORT_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPLIT_REPORT_4.Location = new System.Drawing.Point(0, 0);
            this.SPLIT_REPORT_4.Name = "SPLIT_REPORT_4";
            this.SPLIT_REPORT_4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SPLIT_REPORT_4.Panel1
            // 
            this.SPLIT_REPORT_4.Panel1.Controls.Add(this.DG_REPORT_A);
            // 
            // SPLIT_REPORT_4.Panel2
            // 
            this.SPLIT_REPORT_4.Panel2.Controls.Add(this.DG_REPORT_B);
            this.SPLIT_REPORT_4.Size = new System.Drawing.Size(742, 623);
            this.SPLIT_REPORT_4.SplitterDistance = 444;
            this.SPLIT_REPORT_4.TabIndex = 1;
            // 
            // DG_REPORT_A
            // 
            this.DG_REPORT_A.AllowUserToAddRows = false;
            this.DG_REPORT_A.AllowUserToDeleteRows = false;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
            this.DG_REPORT_A.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
            this.DG_REPORT_A.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.DG_REPORT_A.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG_REPORT_A.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DG_REPORT_A.Location = new System.Drawing.Point(0, 0);
            this.DG_REPORT_A.Name = "DG_REPORT_A";
            this.DG_REPORT_A.ReadOnly = true;
            this.DG_REPORT_A.RowHeadersVisible = false;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.Lavender;
            this.DG_REPORT_A.RowsDefaultCellStyle = dataGridViewCellStyle12;
            this.DG_REPORT_A.Size = new System.Drawing.Size(742, 444);
            this.DG_REPORT_A.TabIndex = 0;
            // 
            // DG_REPORT_B
            // 
            this.DG_REPORT_B.AllowUserToAddRows = false;
            this.DG_REPORT_B.AllowUserToDeleteRows = false;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.White;
            this.DG_REPORT_B.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle13;
            this.DG_REPORT_B.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.DG_REPORT_B.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG_REPORT_B.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DG_REPORT_B.Location = new System.Drawing.Point(0, 0);
            this.DG_REPORT_B.Name = "DG_REPORT_B";
            this.DG_REPORT_B.ReadOnly = true;
            this.DG_REPORT_B.RowHeadersVisible = false;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.Lavender;
            this.DG_REPORT_B.RowsDefaultCellStyle = dataGridViewCellStyle14;
            this.DG_REPORT_B.Size = new System.Drawing.Size(742, 175);
            this.DG_REPORT_B.TabIndex = 1;
            // 
            // TBC_ARHIVSKE
            // 
            this.TBC_ARHIVSKE.BackColor = System.Drawing.Color.Honeydew;
            this.TBC_ARHIVSKE.Controls.Add(this.SPLIT_ARHIVSKI_1);
            this.TBC_ARHIVSKE.Location = new System.Drawing.Point(4, 24);
            this.TBC_ARHIVSKE.Name = "TBC_ARHIVSKE";
            this.TBC_ARHIVSKE.Size = new System.Drawing.Size(1000, 623);
            this.TBC_ARHIVSKE.TabIndex = 3;
            this.TBC_ARHIVSKE.Text = "Narukvice arhivske";
            // 
            // SPLIT_ARHIVSKI_1
            // 
            this.SPLIT_ARHIVSKI_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPLIT_ARHIVSKI_1.Location = new System.Drawing.Point(0, 0);
            this.SPLIT_ARHIVSKI_1.Name = "SPLIT_ARHIVSKI_1";
            this.SPLIT_ARHIVSKI_1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SPLIT_ARHIVSKI_1.Panel1
            // 
            this.SPLIT_ARHIVSKI_1.Panel1.BackColor = System.Drawing.Color.Honeydew;
            this.SPLIT_ARHIVSKI_1.Panel1.Controls.Add(this.CHK_SHOW_ARH);
            this.SPLIT_ARHIVSKI_1.Panel1.Controls.Add(this.VR_PICK_OD_ARH);
            this.SPLIT_ARHIVSKI_1.Panel1.Controls.Add(this.VR_PICK_DO_ARH);
            this.SPLIT_ARHIVSKI_1.Panel1.Controls.Add(this.DT_PICK_DO);
            this.SPLIT_ARHIVSKI_1.Panel1.Controls.Add(this.LB_ARHIVSKI_BROJ);
            this.SPLIT_ARHIVSKI_1.Panel1.Controls.Add(this.TB_ARHIVSKI_BROJ);
            this.SPLIT_ARHIVSKI_1.Panel1.Controls.Add(this.BTN_ARHIVSKI_PRINT);
            this.SPLIT_ARHIVSKI_1.Panel1.Controls.Add(this.LB_ARHIVSKI_PREGLED);
            this.SPLIT_ARHIVSKI_1.Panel1.Controls.Add(this.CB_ARHIVSKI_PREGLED);
            this.SPLIT_ARHIVSKI_1.Panel1.Controls.Add(this.DT_PICK_OD);
            this.SPLIT_ARHIVSKI_1.Panel1.Controls.Add(this.TB_SEARCH_ARHIVSKI);
            this.SPLIT_ARHIVSKI_1.Panel1.Controls.Add(this.PB_ARHIVSKI_SEARCH);
            // 
            // SPLIT_ARHIVSKI_1.Panel2
            // 
            this.SPLIT_ARHIVSKI_1.Panel2.Controls.Add(this.SPLIT_ARHIVSKI_2);
            this.SPLIT_ARHIVSKI_1.Size = new System.Drawing.Size(1000, 623);
            this.SPLIT_ARHIVSKI_1.SplitterDistance = 67;
            this.SPLIT_ARHIVSKI_1.TabIndex = 1;
            // 
            // CHK_SHOW_ARH
            // 
            this.CHK_SHOW_ARH.AutoSize = true;
            this.CHK_SHOW_ARH.Location = new System.Drawing.Point(241, 11);
            this.CHK_SHOW_ARH.Name = "CHK_SHOW_ARH";
            this.CHK_SHOW_ARH.Size = new System.Drawing.Size(15, 14);
            this.CHK_SHOW_ARH.TabIndex = 14;
            this.CHK_SHOW_ARH.UseVisualStyleBackColor = true;
            this.CHK_SHOW_ARH.CheckedChanged += new System.EventHandler(this.CHK_SHOW_ARH_CheckedChanged);
            // 
            // VR_PICK_OD_ARH
            // 
            this.VR_PICK_OD_ARH.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.VR_PICK_OD_ARH.Location = new System.Drawing.Point(264, 7);
            this.VR_PICK_OD_ARH.Name = "VR_PICK_OD_ARH";
            this.VR_PICK_OD_ARH.ShowUpDown = true;
            this.VR_PICK_OD_ARH.Size = new System.Drawing.Size(86, 21);
            this.VR_PICK_OD_ARH.TabIndex = 13;
            this.VR_PICK_OD_ARH.Visible = false;
            // 
            // VR_PICK_DO_ARH
            // 
            this.VR_PICK_DO_ARH.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.VR_PICK_DO_ARH.Location = new System.Drawing.Point(356, 7);
            this.VR_PICK_DO_ARH.Name = "VR_PICK_DO_ARH";
            this.VR_PICK_DO_ARH.ShowUpDown = true;
            this.VR_PICK_DO_ARH.Size = new System.Drawing.Size(86, 21);
            this.VR_PICK_DO_ARH.TabIndex = 12;
            this.VR_PICK_DO_ARH.Visible = false;
            // 
            // DT_PICK_DO
            // 
            this.DT_PICK_DO.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DT_PICK_DO.Location = new System.Drawing.Point(122, 7);
            this.DT_PICK_DO.Name = "DT_PICK_DO";
            this.DT_PICK_DO.Size = new System.Drawing.Size(109, 21);
            this.DT_PICK_DO.TabIndex = 11;
            // 
            // LB_ARHIVSKI_BROJ
            // 
            this.LB_ARHIVSKI_BROJ.AutoSize = true;
            this.LB_ARHIVSKI_BROJ.Location = new System.Drawing.Point(810, 45);
            this.LB_ARHIVSKI_BROJ.Name = "LB_ARHIVSKI_BROJ";
            this.LB_ARHIVSKI_BROJ.Size = new System.Drawing.Size(108, 15);
            this.LB_ARHIVSKI_BROJ.TabIndex = 9;
            this.LB_ARHIVSKI_BROJ.Text = "Ukupno narukvica:";
            // 
            // TB_ARHIVSKI_BROJ
            // 
            this.TB_ARHIVSKI_BROJ.Location = new System.Drawing.Point(921, 42);
            this.TB_ARHIVSKI_BROJ.Name = "TB_ARHIVSKI_BROJ";
            this.TB_ARHIVSKI_BROJ.ReadOnly = true;
            this.TB_ARHIVSKI_BROJ.Size = new System.Drawing.Size(68, 21);
            this.TB_ARHIVSKI_BROJ.TabIndex = 8;
            this.TB_ARHIVSKI_BROJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LB_ARHIVSKI_PREGLED
            // 
            this.LB_ARHIVSKI_PREGLED.AutoSize = true;
            this.LB_ARHIVSKI_PREGLED.Location = new System.Drawing.Point(171, 44);
            this.LB_ARHIVSKI_PREGLED.Name = "LB_ARHIVSKI_PREGLED";
            this.LB_ARHIVSKI_PREGLED.Size = new System.Drawing.Size(68, 15);
            this.LB_ARHIVSKI_PREGLED.TabIndex = 4;
            this.LB_ARHIVSKI_PREGLED.Text = "PREGLED:";
            // 
            // CB_ARHIVSKI_PREGLED
            // 
            this.CB_ARHIVSKI_PREGLED.FormattingEnabled = true;
            this.CB_ARHIVSKI_PREGLED.Items.AddRange(new object[] {
            "",
            "Arhivske narukvice",
            "Arhivske narukvice (Predujam)",
            "Izgubljene narukvice",
            "Arhivske/Izgubljene narukvice"});
            this.CB_ARHIVSKI_PREGLED.Location = new System.Drawing.Point(241, 40);
            this.CB_ARHIVSKI_PREGLED.Name = "CB_ARHIVSKI_PREGLED";
            this.CB_ARHIVSKI_PREGLED.Size = new System.Drawing.Size(202, 23);
            this.CB_ARHIVSKI_PREGLED.TabIndex = 3;
            this.CB_ARHIVSKI_PREGLED.SelectedIndexChanged += new System.EventHandler(this.CB_ARHIVSKI_PREGLED_SelectedIndexChanged);
            // 
            // DT_PICK_OD
            // 
            this.DT_PICK_OD.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DT_PICK_OD.Location = new System.Drawing.Point(7, 7);
            this.DT_PICK_OD.Name = "DT_PICK_OD";
            this.DT_PICK_OD.Size = new System.Drawing.Size(109, 21);
            this.DT_PICK_OD.TabIndex = 2;
            // 
            // TB_SEARCH_ARHIVSKI
            // 
            this.TB_SEARCH_ARHIVSKI.Location = new System.Drawing.Point(45, 41);
            this.TB_SEARCH_ARHIVSKI.MaxLength = 30;
            this.TB_SEARCH_ARHIVSKI.Name = "TB_SEARCH_ARHIVSKI";
            this.TB_SEARCH_ARHIVSKI.Size = new System.Drawing.Size(100, 21);
            this.TB_SEARCH_ARHIVSKI.TabIndex = 1;
            this.TB_SEARCH_ARHIVSKI.TextChanged += new System.EventHandler(this.TB_SEARCH_ARHIVSKI_TextChanged);
            this.TB_SEARCH_ARHIVSKI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_SEARCH_ARHIVSKI_KeyDown);
            // 
            // PB_ARHIVSKI_SEARCH
            // 
            this.PB_ARHIVSKI_SEARCH.ErrorImage = null;
            this.PB_ARHIVSKI_SEARCH.Image = global::Lanraren.Properties.Resources.Search_32x;
            this.PB_ARHIVSKI_SEARCH.Location = new System.Drawing.Point(7, 41);
            this.PB_ARHIVSKI_SEARCH.Name = "PB_ARHIVSKI_SEARCH";
            this.PB_ARHIVSKI_SEARCH.Size = new System.Drawing.Size(32, 21);
            this.PB_ARHIVSKI_SEARCH.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PB_ARHIVSKI_SEARCH.TabIndex = 0;
            this.PB_ARHIVSKI_SEARCH.TabStop = false;
            // 
            // SPLIT_ARHIVSKI_2
            // 
            this.SPLIT_ARHIVSKI_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPLIT_ARHIVSKI_2.Location = new System.Drawing.Point(0, 0);
            this.SPLIT_ARHIVSKI_2.Name = "SPLIT_ARHIVSKI_2";
            this.SPLIT_ARHIVSKI_2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SPLIT_ARHIVSKI_2.Panel1
            // 
            this.SPLIT_ARHIVSKI_2.Panel1.Controls.Add(this.SPLIT_ARHIVSKI_3);
            // 
            // SPLIT_ARHIVSKI_2.Panel2
            // 
            this.SPLIT_ARHIVSKI_2.Panel2.Controls.Add(this.SPLIT_ARHIVSKI_4);
            this.SPLIT_ARHIVSKI_2.Size = new System.Drawing.Size(1000, 552);
            this.SPLIT_ARHIVSKI_2.SplitterDistance = 295;
            this.SPLIT_ARHIVSKI_2.TabIndex = 0;
            // 
            // SPLIT_ARHIVSKI_3
            // 
            this.SPLIT_ARHIVSKI_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPLIT_ARHIVSKI_3.Location = new System.Drawing.Point(0, 0);
            this.SPLIT_ARHIVSKI_3.Name = "SPLIT_ARHIVSKI_3";
            this.SPLIT_ARHIVSKI_3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SPLIT_ARHIVSKI_3.Panel1
            // 
            this.SPLIT_ARHIVSKI_3.Panel1.Controls.Add(this.ArchiveGrid);
            // 
            // SPLIT_ARHIVSKI_3.Panel2
            // 
            this.SPLIT_ARHIVSKI_3.Panel2.BackColor = System.Drawing.Color.Honeydew;
            this.SPLIT_ARHIVSKI_3.Panel2.Controls.Add(this.LB_ARHIVSKI_BR_RACUN);
            this.SPLIT_ARHIVSKI_3.Panel2.Controls.Add(this.ArchiveInvoiceCountBox);
            this.SPLIT_ARHIVSKI_3.Panel2.Controls.Add(this.LB_ID_NARUKVICE_ARH);
            this.SPLIT_ARHIVSKI_3.Panel2.Controls.Add(this.TB_ARHIVSKI_POTROSENO);
            this.SPLIT_ARHIVSKI_3.Panel2.Controls.Add(this.TB_ARHIVSKI_PREDUJAM);
            this.SPLIT_ARHIVSKI_3.Panel2.Controls.Add(this.ArchiveDifferenceBox);
            this.SPLIT_ARHIVSKI_3.Panel2.Controls.Add(this.BTN_ARHIVSKI_RACUNI);
            this.SPLIT_ARHIVSKI_3.Size = new System.Drawing.Size(1000, 295);
            this.SPLIT_ARHIVSKI_3.SplitterDistance = 252;
            this.SPLIT_ARHIVSKI_3.TabIndex = 0;
            // 
            // ArchiveGrid
            // 
            this.ArchiveGrid.AllowUserToAddRows = false;
            this.ArchiveGrid.AllowUserToDeleteRows = false;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.White;
            this.ArchiveGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle15;
            this.ArchiveGrid.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.ArchiveGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ArchiveGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cAimage,
            this.cAidNar,
            this.cADatumUlaza,
            this.cAvrijemaUlaza,
            this.cAdatumIzlaza,
            this.cAvrijemeIzlaza,
            this.cApredujam,
            this.cAIznosPotrosen,
            this.cARazlika,
            this.cARacIzlaz});
            this.ArchiveGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ArchiveGrid.Location = new System.Drawing.Point(0, 0);
            this.ArchiveGrid.Name = "ArchiveGrid";
            this.ArchiveGrid.ReadOnly = true;
            this.ArchiveGrid.RowHeadersVisible = false;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.Honeydew;
            this.ArchiveGrid.RowsDefaultCellStyle = dataGridViewCellStyle16;
            this.ArchiveGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.ArchiveGrid.Size = new System.Drawing.Size(1000, 252);
            this.ArchiveGrid.TabIndex = 0;
            this.ArchiveGrid.SelectionChanged += new System.EventHandler(this.DG_ARHIVSKI_SelectionChanged);
            // 
            // cAimage
            // 
            this.cAimage.HeaderText = "";
            this.cAimage.Image = global::Lanraren.Properties.Resources.Actor_16x;
            this.cAimage.Name = "cAimage";
            this.cAimage.ReadOnly = true;
            this.cAimage.Width = 50;
            // 
            // cAidNar
            // 
            this.cAidNar.DataPropertyName = "stol";
            this.cAidNar.HeaderText = "Id narukvice";
            this.cAidNar.Name = "cAidNar";
            this.cAidNar.ReadOnly = true;
            this.cAidNar.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cAidNar.Width = 170;
            // 
            // cADatumUlaza
            // 
            this.cADatumUlaza.DataPropertyName = "datum_promjene";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cADatumUlaza.DefaultCellStyle = dataGridViewCellStyle17;
            this.cADatumUlaza.HeaderText = "Datum ulaza";
            this.cADatumUlaza.Name = "cADatumUlaza";
            this.cADatumUlaza.ReadOnly = true;
            this.cADatumUlaza.Width = 105;
            // 
            // cAvrijemaUlaza
            // 
            this.cAvrijemaUlaza.DataPropertyName = "vrijeme";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cAvrijemaUlaza.DefaultCellStyle = dataGridViewCellStyle18;
            this.cAvrijemaUlaza.HeaderText = "Vrijeme ulaza";
            this.cAvrijemaUlaza.Name = "cAvrijemaUlaza";
            this.cAvrijemaUlaza.ReadOnly = true;
            this.cAvrijemaUlaza.Width = 110;
            // 
            // cAdatumIzlaza
            // 
            this.cAdatumIzlaza.DataPropertyName = "izlaz_datum_promjene";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cAdatumIzlaza.DefaultCellStyle = dataGridViewCellStyle19;
            this.cAdatumIzlaza.HeaderText = "Datum izlaza";
            this.cAdatumIzlaza.Name = "cAdatumIzlaza";
            this.cAdatumIzlaza.ReadOnly = true;
            this.cAdatumIzlaza.Width = 110;
            // 
            // cAvrijemeIzlaza
            // 
            this.cAvrijemeIzlaza.DataPropertyName = "izlaz_vrijeme";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cAvrijemeIzlaza.DefaultCellStyle = dataGridViewCellStyle20;
            this.cAvrijemeIzlaza.HeaderText = "Vrijeme izlaza";
            this.cAvrijemeIzlaza.Name = "cAvrijemeIzlaza";
            this.cAvrijemeIzlaza.ReadOnly = true;
            this.cAvrijemeIzlaza.Width = 110;
            // 
            // cApredujam
            // 
            this.cApredujam.DataPropertyName = "predujam";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle21.Format = "0.00";
            this.cApredujam.DefaultCellStyle = dataGridViewCellStyle21;
            this.cApredujam.HeaderText = "Predujam";
            this.cApredujam.Name = "cApredujam";
            this.cApredujam.ReadOnly = true;
            this.cApredujam.Width = 110;
            // 
            // cAIznosPotrosen
            // 
            this.cAIznosPotrosen.DataPropertyName = "prodajna";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle22.Format = "0.00";
            this.cAIznosPotrosen.DefaultCellStyle = dataGridViewCellStyle22;
            this.cAIznosPotrosen.HeaderText = "Iznos potrošenog";
            this.cAIznosPotrosen.Name = "cAIznosPotrosen";
            this.cAIznosPotrosen.ReadOnly = true;
            this.cAIznosPotrosen.Width = 110;
            // 
            // cARazlika
            // 
            this.cARazlika.DataPropertyName = "razlika";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle23.Format = "0.00";
            this.cARazlika.DefaultCellStyle = dataGridViewCellStyle23;
            this.cARazlika.HeaderText = "Razlika";
            this.cARazlika.Name = "cARazlika";
            this.cARazlika.ReadOnly = true;
            this.cARazlika.Width = 110;
            // 
            // cARacIzlaz
            // 
            this.cARacIzlaz.DataPropertyName = "izlaz_broj_racuna";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cARacIzlaz.DefaultCellStyle = dataGridViewCellStyle24;
            this.cARacIzlaz.HeaderText = "Račun izlaza";
            this.cARacIzlaz.Name = "cARacIzlaz";
            this.cARacIzlaz.ReadOnly = true;
            // 
            // LB_ARHIVSKI_BR_RACUN
            // 
            this.LB_ARHIVSKI_BR_RACUN.AutoSize = true;
            this.LB_ARHIVSKI_BR_RACUN.Location = new System.Drawing.Point(319, 12);
            this.LB_ARHIVSKI_BR_RACUN.Name = "LB_ARHIVSKI_BR_RACUN";
            this.LB_ARHIVSKI_BR_RACUN.Size = new System.Drawing.Size(94, 15);
            this.LB_ARHIVSKI_BR_RACUN.TabIndex = 11;
            this.LB_ARHIVSKI_BR_RACUN.Text = "Ukupno računa:";
            // 
            // ArchiveInvoiceCountBox
            // 
            this.ArchiveInvoiceCountBox.Location = new System.Drawing.Point(416, 9);
            this.ArchiveInvoiceCountBox.Name = "ArchiveInvoiceCountBox";
            this.ArchiveInvoiceCountBox.ReadOnly = true;
            this.ArchiveInvoiceCountBox.Size = new System.Drawing.Size(68, 21);
            this.ArchiveInvoiceCountBox.TabIndex = 10;
            this.ArchiveInvoiceCountBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LB_ID_NARUKVICE_ARH
            // 
            this.LB_ID_NARUKVICE_ARH.AutoSize = true;
            this.LB_ID_NARUKVICE_ARH.Location = new System.Drawing.Point(123, 12);
            this.LB_ID_NARUKVICE_ARH.Name = "LB_ID_NARUKVICE_ARH";
            this.LB_ID_NARUKVICE_ARH.Size = new System.Drawing.Size(67, 15);
            this.LB_ID_NARUKVICE_ARH.TabIndex = 8;
            this.LB_ID_NARUKVICE_ARH.Text = "Lable Hide";
            // 
            // TB_ARHIVSKI_POTROSENO
            // 
            this.TB_ARHIVSKI_POTROSENO.Location = new System.Drawing.Point(789, 9);
            this.TB_ARHIVSKI_POTROSENO.Name = "TB_ARHIVSKI_POTROSENO";
            this.TB_ARHIVSKI_POTROSENO.ReadOnly = true;
            this.TB_ARHIVSKI_POTROSENO.Size = new System.Drawing.Size(78, 21);
            this.TB_ARHIVSKI_POTROSENO.TabIndex = 7;
            this.TB_ARHIVSKI_POTROSENO.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_ARHIVSKI_PREDUJAM
            // 
            this.TB_ARHIVSKI_PREDUJAM.Location = new System.Drawing.Point(674, 9);
            this.TB_ARHIVSKI_PREDUJAM.Name = "TB_ARHIVSKI_PREDUJAM";
            this.TB_ARHIVSKI_PREDUJAM.ReadOnly = true;
            this.TB_ARHIVSKI_PREDUJAM.Size = new System.Drawing.Size(78, 21);
            this.TB_ARHIVSKI_PREDUJAM.TabIndex = 6;
            this.TB_ARHIVSKI_PREDUJAM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ArchiveDifferenceBox
            // 
            this.ArchiveDifferenceBox.Location = new System.Drawing.Point(899, 9);
            this.ArchiveDifferenceBox.Name = "ArchiveDifferenceBox";
            this.ArchiveDifferenceBox.ReadOnly = true;
            this.ArchiveDifferenceBox.Size = new System.Drawing.Size(78, 21);
            this.ArchiveDifferenceBox.TabIndex = 2;
            this.ArchiveDifferenceBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BTN_ARHIVSKI_RACUNI
            // 
            this.BTN_ARHIVSKI_RACUNI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_ARHIVSKI_RACUNI.Image = global::Lanraren.Properties.Resources.Compare_16x;
            this.BTN_ARHIVSKI_RACUNI.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTN_ARHIVSKI_RACUNI.Location = new System.Drawing.Point(7, 6);
            this.BTN_ARHIVSKI_RACUNI.Name = "BTN_ARHIVSKI_RACUNI";
            this.BTN_ARHIVSKI_RACUNI.Size = new System.Drawing.Size(109, 27);
            this.BTN_ARHIVSKI_RACUNI.TabIndex = 5;
            this.BTN_ARHIVSKI_RACUNI.Text = "Prikaži račune";
            this.BTN_ARHIVSKI_RACUNI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTN_ARHIVSKI_RACUNI.UseVisualStyleBackColor = true;
            this.BTN_ARHIVSKI_RACUNI.Click += new System.EventHandler(this.BTN_ARHIVSKI_RACUNI_Click);
            // 
            // SPLIT_ARHIVSKI_4
            // 
            this.SPLIT_ARHIVSKI_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPLIT_ARHIVSKI_4.Location = new System.Drawing.Point(0, 0);
            this.SPLIT_ARHIVSKI_4.Name = "SPLIT_ARHIVSKI_4";
            this.SPLIT_ARHIVSKI_4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SPLIT_ARHIVSKI_4.Panel1
            // 
            this.SPLIT_ARHIVSKI_4.Panel1.Controls.Add(this.splitContainer5);
            // 
            // SPLIT_ARHIVSKI_4.Panel2
            // 
            this.SPLIT_ARHIVSKI_4.Panel2.BackColor = System.Drawing.Color.Honeydew;
            this.SPLIT_ARHIVSKI_4.Panel2.Controls.Add(this.TB_ARHIVSKI_RACUN_UKUPNO);
            this.SPLIT_ARHIVSKI_4.Panel2.Controls.Add(this.LB_ID_RACUNA_ARH);
            this.SPLIT_ARHIVSKI_4.Panel2.Controls.Add(this.BTN_ARHIVSKI_STAVKE);
            this.SPLIT_ARHIVSKI_4.Size = new System.Drawing.Size(1000, 253);
            this.SPLIT_ARHIVSKI_4.SplitterDistance = 213;
            this.SPLIT_ARHIVSKI_4.TabIndex = 0;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.DG_ARHIVSKI_RACUNI);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.DG_ARHIVSKI_STAVKE);
            this.splitContainer5.Size = new System.Drawing.Size(1000, 213);
            this.splitContainer5.SplitterDistance = 497;
            this.splitContainer5.TabIndex = 0;
            // 
            // DG_ARHIVSKI_RACUNI
            // 
            this.DG_ARHIVSKI_RACUNI.AllowUserToAddRows = false;
            this.DG_ARHIVSKI_RACUNI.AllowUserToDeleteRows = false;
            dataGridViewCellStyle25.BackColor = System.Drawing.Color.White;
            this.DG_ARHIVSKI_RACUNI.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle25;
            this.DG_ARHIVSKI_RACUNI.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.DG_ARHIVSKI_RACUNI.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG_ARHIVSKI_RACUNI.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cARImage,
            this.cARMkd,
            this.cARBrRacun,
            this.cARVrijeme,
            this.cARKnjizio,
            this.cARSt,
            this.cARIznos,
            this.cARDatum,
            this.cARZe});
            this.DG_ARHIVSKI_RACUNI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DG_ARHIVSKI_RACUNI.Location = new System.Drawing.Point(0, 0);
            this.DG_ARHIVSKI_RACUNI.Name = "DG_ARHIVSKI_RACUNI";
            this.DG_ARHIVSKI_RACUNI.ReadOnly = true;
            this.DG_ARHIVSKI_RACUNI.RowHeadersVisible = false;
            dataGridViewCellStyle26.BackColor = System.Drawing.Color.Honeydew;
            this.DG_ARHIVSKI_RACUNI.RowsDefaultCellStyle = dataGridViewCellStyle26;
            this.DG_ARHIVSKI_RACUNI.Size = new System.Drawing.Size(497, 213);
            this.DG_ARHIVSKI_RACUNI.TabIndex = 1;
            this.DG_ARHIVSKI_RACUNI.SelectionChanged += new System.EventHandler(this.DG_ARHIVSKI_RACUNI_SelectionChanged);
            // 
            // cARImage
            // 
            this.cARImage.HeaderText = "";
            this.cARImage.Image = global::Lanraren.Properties.Resources.Item_16x;
            this.cARImage.Name = "cARImage";
            this.cARImage.ReadOnly = true;
            this.cARImage.Width = 50;
            // 
            // cARMkd
            // 
            this.cARMkd.DataPropertyName = "sifra_blagajne";
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cARMkd.DefaultCellStyle = dataGridViewCellStyle27;
            this.cARMkd.HeaderText = "Mkd";
            this.cARMkd.Name = "cARMkd";
            this.cARMkd.ReadOnly = true;
            this.cARMkd.Width = 40;
            // 
            // cARBrRacun
            // 
            this.cARBrRacun.DataPropertyName = "broj_racuna";
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cARBrRacun.DefaultCellStyle = dataGridViewCellStyle28;
            this.cARBrRacun.HeaderText = "Račun";
            this.cARBrRacun.Name = "cARBrRacun";
            this.cARBrRacun.ReadOnly = true;
            this.cARBrRacun.Width = 90;
            // 
            // cARVrijeme
            // 
            this.cARVrijeme.DataPropertyName = "vrijeme";
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cARVrijeme.DefaultCellStyle = dataGridViewCellStyle29;
            this.cARVrijeme.HeaderText = "Vrijeme";
            this.cARVrijeme.Name = "cARVrijeme";
            this.cARVrijeme.ReadOnly = true;
            this.cARVrijeme.Width = 80;
            // 
            // cARKnjizio
            // 
            this.cARKnjizio.DataPropertyName = "knjizio";
            this.cARKnjizio.HeaderText = "Knjižio";
            this.cARKnjizio.Name = "cARKnjizio";
            this.cARKnjizio.ReadOnly = true;
            this.cARKnjizio.Width = 110;
            // 
            // cARSt
            // 
            this.cARSt.DataPropertyName = "aktivna";
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cARSt.DefaultCellStyle = dataGridViewCellStyle30;
            this.cARSt.HeaderText = "St.";
            this.cARSt.Name = "cARSt";
            this.cARSt.ReadOnly = true;
            this.cARSt.Width = 25;
            // 
            // cARIznos
            // 
            this.cARIznos.DataPropertyName = "total";
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle31.Format = "0.00";
            this.cARIznos.DefaultCellStyle = dataGridViewCellStyle31;
            this.cARIznos.HeaderText = "Iznos";
            this.cARIznos.Name = "cARIznos";
            this.cARIznos.ReadOnly = true;
            // 
            // cARDatum
            // 
            this.cARDatum.DataPropertyName = "datum_promjene";
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cARDatum.DefaultCellStyle = dataGridViewCellStyle32;
            this.cARDatum.HeaderText = "Datum";
            this.cARDatum.Name = "cARDatum";
            this.cARDatum.ReadOnly = true;
            // 
            // cARZe
            // 
            this.cARZe.DataPropertyName = "broj_ulaza";
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cARZe.DefaultCellStyle = dataGridViewCellStyle33;
            this.cARZe.HeaderText = "Ze";
            this.cARZe.Name = "cARZe";
            this.cARZe.ReadOnly = true;
            // 
            // DG_ARHIVSKI_STAVKE
            // 
            this.DG_ARHIVSKI_STAVKE.AllowUserToAddRows = false;
            this.DG_ARHIVSKI_STAVKE.AllowUserToDeleteRows = false;
            dataGridViewCellStyle34.BackColor = System.Drawing.Color.White;
            this.DG_ARHIVSKI_STAVKE.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle34;
            this.DG_ARHIVSKI_STAVKE.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.DG_ARHIVSKI_STAVKE.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG_ARHIVSKI_STAVKE.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cASImage,
            this.cASSifra,
            this.cASRoba,
            this.cASActiv,
            this.cASJedMj,
            this.cASKolicina,
            this.cASProdajna,
            this.cASIznos,
            this.cASSifGr,
            this.cASPorez,
            this.cASMt});
            this.DG_ARHIVSKI_STAVKE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DG_ARHIVSKI_STAVKE.Location = new System.Drawing.Point(0, 0);
            this.DG_ARHIVSKI_STAVKE.Name = "DG_ARHIVSKI_STAVKE";
            this.DG_ARHIVSKI_STAVKE.ReadOnly = true;
            this.DG_ARHIVSKI_STAVKE.RowHeadersVisible = false;
            dataGridViewCellStyle35.BackColor = System.Drawing.Color.Honeydew;
            this.DG_ARHIVSKI_STAVKE.RowsDefaultCellStyle = dataGridViewCellStyle35;
            this.DG_ARHIVSKI_STAVKE.Size = new System.Drawing.Size(499, 213);
            this.DG_ARHIVSKI_STAVKE.TabIndex = 0;
            // 
            // cASImage
            // 
            this.cASImage.HeaderText = "";
            this.cASImage.Image = global::Lanraren.Properties.Resources.Item_16x;
            this.cASImage.Name = "cASImage";
            this.cASImage.ReadOnly = true;
            this.cASImage.Width = 50;
            // 
            // cASSifra
            // 
            this.cASSifra.DataPropertyName = "sifra_robe";
            this.cASSifra.HeaderText = "Šifra";
            this.cASSifra.Name = "cASSifra";
            this.cASSifra.ReadOnly = true;
            this.cASSifra.Width = 60;
            // 
            // cASRoba
            // 
            this.cASRoba.DataPropertyName = "roba";
            this.cASRoba.HeaderText = "Roba";
            this.cASRoba.Name = "cASRoba";
            this.cASRoba.ReadOnly = true;
            this.cASRoba.Width = 150;
            // 
            // cASActiv
            // 
            this.cASActiv.DataPropertyName = "aktivna";
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cASActiv.DefaultCellStyle = dataGridViewCellStyle36;
            this.cASActiv.HeaderText = "St.";
            this.cASActiv.Name = "cASActiv";
            this.cASActiv.ReadOnly = true;
            this.cASActiv.Width = 25;
            // 
            // cASJedMj
            // 
            this.cASJedMj.DataPropertyName = "jedinica_mjere";
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cASJedMj.DefaultCellStyle = dataGridViewCellStyle37;
            this.cASJedMj.HeaderText = "J.m";
            this.cASJedMj.Name = "cASJedMj";
            this.cASJedMj.ReadOnly = true;
            this.cASJedMj.Width = 40;
            // 
            // cASKolicina
            // 
            this.cASKolicina.DataPropertyName = "kolicina";
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle38.Format = "0.00";
            this.cASKolicina.DefaultCellStyle = dataGridViewCellStyle38;
            this.cASKolicina.HeaderText = "Kol.";
            this.cASKolicina.Name = "cASKolicina";
            this.cASKolicina.ReadOnly = true;
            this.cASKolicina.Width = 40;
            // 
            // cASProdajna
            // 
            this.cASProdajna.DataPropertyName = "prodajna";
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle39.Format = "0.00";
            this.cASProdajna.DefaultCellStyle = dataGridViewCellStyle39;
            this.cASProdajna.HeaderText = "Prodajna";
            this.cASProdajna.Name = "cASProdajna";
            this.cASProdajna.ReadOnly = true;
            this.cASProdajna.Width = 60;
            // 
            // cASIznos
            // 
            this.cASIznos.DataPropertyName = "iznos";
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle40.Format = "0.00";
            this.cASIznos.DefaultCellStyle = dataGridViewCellStyle40;
            this.cASIznos.HeaderText = "Iznos";
            this.cASIznos.Name = "cASIznos";
            this.cASIznos.ReadOnly = true;
            this.cASIznos.Width = 70;
            // 
            // cASSifGr
            // 
            this.cASSifGr.DataPropertyName = "sif_gr";
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cASSifGr.DefaultCellStyle = dataGridViewCellStyle41;
            this.cASSifGr.HeaderText = "Grupa";
            this.cASSifGr.Name = "cASSifGr";
            this.cASSifGr.ReadOnly = true;
            this.cASSifGr.Width = 50;
            // 
            // cASPorez
            // 
            this.cASPorez.DataPropertyName = "posto_poreza";
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cASPorez.DefaultCellStyle = dataGridViewCellStyle42;
            this.cASPorez.HeaderText = "Porez";
            this.cASPorez.Name = "cASPorez";
            this.cASPorez.ReadOnly = true;
            this.cASPorez.Width = 50;
            // 
            // cASMt
            // 
            this.cASMt.DataPropertyName = "sifra_mjesta_troska";
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cASMt.DefaultCellStyle = dataGridViewCellStyle43;
            this.cASMt.HeaderText = "Šif.Mt";
            this.cASMt.Name = "cASMt";
            this.cASMt.ReadOnly = true;
            this.cASMt.Width = 50;
            // 
            // TB_ARHIVSKI_RACUN_UKUPNO
            // 
            this.TB_ARHIVSKI_RACUN_UKUPNO.Location = new System.Drawing.Point(406, 7);
            this.TB_ARHIVSKI_RACUN_UKUPNO.Name = "TB_ARHIVSKI_RACUN_UKUPNO";
            this.TB_ARHIVSKI_RACUN_UKUPNO.ReadOnly = true;
            this.TB_ARHIVSKI_RACUN_UKUPNO.Size = new System.Drawing.Size(78, 21);
            this.TB_ARHIVSKI_RACUN_UKUPNO.TabIndex = 12;
            this.TB_ARHIVSKI_RACUN_UKUPNO.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LB_ID_RACUNA_ARH
            // 
            this.LB_ID_RACUNA_ARH.AutoSize = true;
            this.LB_ID_RACUNA_ARH.Location = new System.Drawing.Point(123, 9);
            this.LB_ID_RACUNA_ARH.Name = "LB_ID_RACUNA_ARH";
            this.LB_ID_RACUNA_ARH.Size = new System.Drawing.Size(67, 15);
            this.LB_ID_RACUNA_ARH.TabIndex = 12;
            this.LB_ID_RACUNA_ARH.Text = "Lable Hide";
            // 
            // BTN_ARHIVSKI_STAVKE
            // 
            this.BTN_ARHIVSKI_STAVKE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_ARHIVSKI_STAVKE.Image = global::Lanraren.Properties.Resources.Compare_16x;
            this.BTN_ARHIVSKI_STAVKE.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTN_ARHIVSKI_STAVKE.Location = new System.Drawing.Point(7, 3);
            this.BTN_ARHIVSKI_STAVKE.Name = "BTN_ARHIVSKI_STAVKE";
            this.BTN_ARHIVSKI_STAVKE.Size = new System.Drawing.Size(109, 27);
            this.BTN_ARHIVSKI_STAVKE.TabIndex = 8;
            this.BTN_ARHIVSKI_STAVKE.Text = "Prikaži stavke";
            this.BTN_ARHIVSKI_STAVKE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTN_ARHIVSKI_STAVKE.UseVisualStyleBackColor = true;
            this.BTN_ARHIVSKI_STAVKE.Click += new System.EventHandler(this.BTN_ARHIVSKI_STAVKE_Click);
            // 
            // TBC_DNEVNE
            // 
            this.TBC_DNEVNE.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.TBC_DNEVNE.Controls.Add(this.SPLIT_DNEVNI_1);
            this.TBC_DNEVNE.Location = new System.Drawing.Point(4, 24);
            this.TBC_DNEVNE.Name = "TBC_DNEVNE";
            this.TBC_DNEVNE.Padding = new System.Windows.Forms.Padding(3);
            this.TBC_DNEVNE.Size = new System.Drawing.Size(1000, 623);
            this.TBC_DNEVNE.TabIndex = 0;
            this.TBC_DNEVNE.Text = "Narukvice dnevne";
            // 
            // SPLIT_DNEVNI_1
            // 
            this.SPLIT_DNEVNI_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPLIT_DNEVNI_1.Location = new System.Drawing.Point(3, 3);
            this.SPLIT_DNEVNI_1.Name = "SPLIT_DNEVNI_1";
            this.SPLIT_DNEVNI_1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SPLIT_DNEVNI_1.Panel1
            // 
            this.SPLIT_DNEVNI_1.Panel1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.SPLIT_DNEVNI_1.Panel1.Controls.Add(this.BTN_REFRESH);
            this.SPLIT_DNEVNI_1.Panel1.Controls.Add(this.CHK_SHOW_DNE);
            this.SPLIT_DNEVNI_1.Panel1.Controls.Add(this.VR_PICK_OD_DNE);
            this.SPLIT_DNEVNI_1.Panel1.Controls.Add(this.VR_PICK_DO_DNE);
            this.SPLIT_DNEVNI_1.Panel1.Controls.Add(this.LB_DNEVNI_BROJ);
            this.SPLIT_DNEVNI_1.Panel1.Controls.Add(this.TB_DNEVNI_BROJ);
            this.SPLIT_DNEVNI_1.Panel1.Controls.Add(this.BTN_DNEVNI_PRINT);
            this.SPLIT_DNEVNI_1.Panel1.Controls.Add(this.LB_DNEVNI_PREGLED);
            this.SPLIT_DNEVNI_1.Panel1.Controls.Add(this.CB_DNEVNI_PREGLED);
            this.SPLIT_DNEVNI_1.Panel1.Controls.Add(this.DT_PICK_DNEVNI);
            this.SPLIT_DNEVNI_1.Panel1.Controls.Add(this.TB_SEARCH_DNEVNI);
            this.SPLIT_DNEVNI_1.Panel1.Controls.Add(this.PB_DNEVNI_SEARCH);
            // 
            // SPLIT_DNEVNI_1.Panel2
            // 
            this.SPLIT_DNEVNI_1.Panel2.Controls.Add(this.SPLIT_DNEVNI_2);
            this.SPLIT_DNEVNI_1.Size = new System.Drawing.Size(994, 617);
            this.SPLIT_DNEVNI_1.SplitterDistance = 67;
            this.SPLIT_DNEVNI_1.TabIndex = 0;
            // 
            // CHK_SHOW_DNE
            // 
            this.CHK_SHOW_DNE.AutoSize = true;
            this.CHK_SHOW_DNE.Location = new System.Drawing.Point(157, 7);
            this.CHK_SHOW_DNE.Name = "CHK_SHOW_DNE";
            this.CHK_SHOW_DNE.Size = new System.Drawing.Size(15, 14);
            this.CHK_SHOW_DNE.TabIndex = 17;
            this.CHK_SHOW_DNE.UseVisualStyleBackColor = true;
            this.CHK_SHOW_DNE.CheckedChanged += new System.EventHandler(this.CHK_SHOW_DNE_CheckedChanged);
            // 
            // VR_PICK_OD_DNE
            // 
            this.VR_PICK_OD_DNE.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.VR_PICK_OD_DNE.Location = new System.Drawing.Point(180, 3);
            this.VR_PICK_OD_DNE.Name = "VR_PICK_OD_DNE";
            this.VR_PICK_OD_DNE.ShowUpDown = true;
            this.VR_PICK_OD_DNE.Size = new System.Drawing.Size(86, 21);
            this.VR_PICK_OD_DNE.TabIndex = 16;
            this.VR_PICK_OD_DNE.Visible = false;
            // 
            // VR_PICK_DO_DNE
            // 
            this.VR_PICK_DO_DNE.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.VR_PICK_DO_DNE.Location = new System.Drawing.Point(272, 3);
            this.VR_PICK_DO_DNE.Name = "VR_PICK_DO_DNE";
            this.VR_PICK_DO_DNE.ShowUpDown = true;
            this.VR_PICK_DO_DNE.Size = new System.Drawing.Size(86, 21);
            this.VR_PICK_DO_DNE.TabIndex = 15;
            this.VR_PICK_DO_DNE.Visible = false;
            // 
            // LB_DNEVNI_BROJ
            // 
            this.LB_DNEVNI_BROJ.AutoSize = true;
            this.LB_DNEVNI_BROJ.Location = new System.Drawing.Point(810, 45);
            this.LB_DNEVNI_BROJ.Name = "LB_DNEVNI_BROJ";
            this.LB_DNEVNI_BROJ.Size = new System.Drawing.Size(108, 15);
            this.LB_DNEVNI_BROJ.TabIndex = 9;
            this.LB_DNEVNI_BROJ.Text = "Ukupno narukvica:";
            // 
            // TB_DNEVNI_BROJ
            // 
            this.TB_DNEVNI_BROJ.Location = new System.Drawing.Point(921, 42);
            this.TB_DNEVNI_BROJ.Name = "TB_DNEVNI_BROJ";
            this.TB_DNEVNI_BROJ.ReadOnly = true;
            this.TB_DNEVNI_BROJ.Size = new System.Drawing.Size(68, 21);
            this.TB_DNEVNI_BROJ.TabIndex = 8;
            this.TB_DNEVNI_BROJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LB_DNEVNI_PREGLED
            // 
            this.LB_DNEVNI_PREGLED.AutoSize = true;
            this.LB_DNEVNI_PREGLED.Location = new System.Drawing.Point(171, 44);
            this.LB_DNEVNI_PREGLED.Name = "LB_DNEVNI_PREGLED";
            this.LB_DNEVNI_PREGLED.Size = new System.Drawing.Size(68, 15);
            this.LB_DNEVNI_PREGLED.TabIndex = 4;
            this.LB_DNEVNI_PREGLED.Text = "PREGLED:";
            // 
            // CB_DNEVNI_PREGLED
            // 
            this.CB_DNEVNI_PREGLED.FormattingEnabled = true;
            this.CB_DNEVNI_PREGLED.Items.AddRange(new object[] {
            "",
            "Sve narukvice",
            "Aktivne narukvice",
            "Arhivske narukvice",
            "----------------------------------",
            "Dnevne narukvice",
            "Dnevne Aktivne narukvice",
            "Dnevne Arhivske narukvice",
            "----------------------------------",
            "Dnevne narukvice (Predujam)",
            "Dnevne Aktivne narukvice (Predujam)",
            "Dnevne Arhivske narukvice (Predujam)"});
            this.CB_DNEVNI_PREGLED.Location = new System.Drawing.Point(241, 40);
            this.CB_DNEVNI_PREGLED.Name = "CB_DNEVNI_PREGLED";
            this.CB_DNEVNI_PREGLED.Size = new System.Drawing.Size(232, 23);
            this.CB_DNEVNI_PREGLED.TabIndex = 3;
            this.CB_DNEVNI_PREGLED.SelectedIndexChanged += new System.EventHandler(this.CB_DNEVNI_PREGLED_SelectedIndexChanged);
            // 
            // DT_PICK_DNEVNI
            // 
            this.DT_PICK_DNEVNI.Enabled = false;
            this.DT_PICK_DNEVNI.Location = new System.Drawing.Point(7, 3);
            this.DT_PICK_DNEVNI.Name = "DT_PICK_DNEVNI";
            this.DT_PICK_DNEVNI.Size = new System.Drawing.Size(140, 21);
            this.DT_PICK_DNEVNI.TabIndex = 2;
            // 
            // TB_SEARCH_DNEVNI
            // 
            this.TB_SEARCH_DNEVNI.Location = new System.Drawing.Point(45, 41);
            this.TB_SEARCH_DNEVNI.MaxLength = 30;
            this.TB_SEARCH_DNEVNI.Name = "TB_SEARCH_DNEVNI";
            this.TB_SEARCH_DNEVNI.Size = new System.Drawing.Size(100, 21);
            this.TB_SEARCH_DNEVNI.TabIndex = 1;
            this.TB_SEARCH_DNEVNI.TextChanged += new System.EventHandler(this.TB_SEARCH_DNEVNI_TextChanged);
            this.TB_SEARCH_DNEVNI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_SEARCH_DNEVNI_KeyDown);
            // 
            // PB_DNEVNI_SEARCH
            // 
            this.PB_DNEVNI_SEARCH.ErrorImage = null;
            this.PB_DNEVNI_SEARCH.Image = global::Lanraren.Properties.Resources.Search_32x;
            this.PB_DNEVNI_SEARCH.Location = new System.Drawing.Point(7, 41);
            this.PB_DNEVNI_SEARCH.Name = "PB_DNEVNI_SEARCH";
            this.PB_DNEVNI_SEARCH.Size = new System.Drawing.Size(32, 21);
            this.PB_DNEVNI_SEARCH.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PB_DNEVNI_SEARCH.TabIndex = 0;
            this.PB_DNEVNI_SEARCH.TabStop = false;
            // 
            // SPLIT_DNEVNI_2
            // 
            this.SPLIT_DNEVNI_2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.SPLIT_DNEVNI_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPLIT_DNEVNI_2.Location = new System.Drawing.Point(0, 0);
            this.SPLIT_DNEVNI_2.Name = "SPLIT_DNEVNI_2";
            this.SPLIT_DNEVNI_2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SPLIT_DNEVNI_2.Panel1
            // 
            this.SPLIT_DNEVNI_2.Panel1.Controls.Add(this.SPLIT_DNEVNI_3);
            // 
            // SPLIT_DNEVNI_2.Panel2
            // 
            this.SPLIT_DNEVNI_2.Panel2.Controls.Add(this.SPLIT_DNEVNI_4);
            this.SPLIT_DNEVNI_2.Size = new System.Drawing.Size(994, 546);
            this.SPLIT_DNEVNI_2.SplitterDistance = 292;
            this.SPLIT_DNEVNI_2.TabIndex = 0;
            // 
            // SPLIT_DNEVNI_3
            // 
            this.SPLIT_DNEVNI_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPLIT_DNEVNI_3.Location = new System.Drawing.Point(0, 0);
            this.SPLIT_DNEVNI_3.Name = "SPLIT_DNEVNI_3";
            this.SPLIT_DNEVNI_3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SPLIT_DNEVNI_3.Panel1
            // 
            this.SPLIT_DNEVNI_3.Panel1.Controls.Add(this.DG_DNEVNI);
            // 
            // SPLIT_DNEVNI_3.Panel2
            // 
            this.SPLIT_DNEVNI_3.Panel2.Controls.Add(this.LB_DNEVNI_BR_RACUN);
            this.SPLIT_DNEVNI_3.Panel2.Controls.Add(this.TB_DNEVNI_BR_RAC);
            this.SPLIT_DNEVNI_3.Panel2.Controls.Add(this.LB_ID_NARUKVICE);
            this.SPLIT_DNEVNI_3.Panel2.Controls.Add(this.TB_DNEVNI_POTROSENO);
            this.SPLIT_DNEVNI_3.Panel2.Controls.Add(this.TB_DNEVNI_PREDUJAM);
            this.SPLIT_DNEVNI_3.Panel2.Controls.Add(this.TB_DNEVNI_RAZLIKA);
            this.SPLIT_DNEVNI_3.Panel2.Controls.Add(this.BTN_DNEVNI_RACUNI);
            this.SPLIT_DNEVNI_3.Size = new System.Drawing.Size(994, 292);
            this.SPLIT_DNEVNI_3.SplitterDistance = 250;
            this.SPLIT_DNEVNI_3.TabIndex = 0;
            // 
            // DG_DNEVNI
            // 
            this.DG_DNEVNI.AllowUserToAddRows = false;
            this.DG_DNEVNI.AllowUserToDeleteRows = false;
            dataGridViewCellStyle44.BackColor = System.Drawing.Color.White;
            this.DG_DNEVNI.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle44;
            this.DG_DNEVNI.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.DG_DNEVNI.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG_DNEVNI.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cDimage,
            this.cDidNar,
            this.cDDatumUlaza,
            this.cDvrijemaUlaza,
            this.cDdatumIzlaza,
            this.cDvrijemeIzlaza,
            this.cDpredujam,
            this.cDIznosPotrosen,
            this.cDRazlika,
            this.cDRacIzlaz});
            this.DG_DNEVNI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DG_DNEVNI.Location = new System.Drawing.Point(0, 0);
            this.DG_DNEVNI.Name = "DG_DNEVNI";
            this.DG_DNEVNI.ReadOnly = true;
            this.DG_DNEVNI.RowHeadersVisible = false;
            dataGridViewCellStyle45.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.DG_DNEVNI.RowsDefaultCellStyle = dataGridViewCellStyle45;
            this.DG_DNEVNI.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DG_DNEVNI.Size = new System.Drawing.Size(994, 250);
            this.DG_DNEVNI.TabIndex = 0;
            this.DG_DNEVNI.SelectionChanged += new System.EventHandler(this.DG_DNEVNI_SelectionChanged);
            this.DG_DNEVNI.Sorted += new System.EventHandler(this.DG_DNEVNI_Sorted);
            // 
            // cDimage
            // 
            this.cDimage.HeaderText = "";
            this.cDimage.Image = global::Lanraren.Properties.Resources.Actor_16x;
            this.cDimage.Name = "cDimage";
            this.cDimage.ReadOnly = true;
            this.cDimage.Width = 50;
            // 
            // cDidNar
            // 
            this.cDidNar.DataPropertyName = "stol";
            this.cDidNar.HeaderText = "Id narukvice";
            this.cDidNar.Name = "cDidNar";
            this.cDidNar.ReadOnly = true;
            this.cDidNar.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cDidNar.Width = 170;
            // 
            // cDDatumUlaza
            // 
            this.cDDatumUlaza.DataPropertyName = "datum_promjene";
            dataGridViewCellStyle46.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cDDatumUlaza.DefaultCellStyle = dataGridViewCellStyle46;
            this.cDDatumUlaza.HeaderText = "Datum ulaza";
            this.cDDatumUlaza.Name = "cDDatumUlaza";
            this.cDDatumUlaza.ReadOnly = true;
            this.cDDatumUlaza.Width = 105;
            // 
            // cDvrijemaUlaza
            // 
            this.cDvrijemaUlaza.DataPropertyName = "vrijeme";
            dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cDvrijemaUlaza.DefaultCellStyle = dataGridViewCellStyle47;
            this.cDvrijemaUlaza.HeaderText = "Vrijeme ulaza";
            this.cDvrijemaUlaza.Name = "cDvrijemaUlaza";
            this.cDvrijemaUlaza.ReadOnly = true;
            this.cDvrijemaUlaza.Width = 110;
            // 
            // cDdatumIzlaza
            // 
            this.cDdatumIzlaza.DataPropertyName = "izlaz_datum_promjene";
            dataGridViewCellStyle48.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cDdatumIzlaza.DefaultCellStyle = dataGridViewCellStyle48;
            this.cDdatumIzlaza.HeaderText = "Datum izlaza";
            this.cDdatumIzlaza.Name = "cDdatumIzlaza";
            this.cDdatumIzlaza.ReadOnly = true;
            this.cDdatumIzlaza.Width = 110;
            // 
            // cDvrijemeIzlaza
            // 
            this.cDvrijemeIzlaza.DataPropertyName = "izlaz_vrijeme";
            dataGridViewCellStyle49.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cDvrijemeIzlaza.DefaultCellStyle = dataGridViewCellStyle49;
            this.cDvrijemeIzlaza.HeaderText = "Vrijeme izlaza";
            this.cDvrijemeIzlaza.Name = "cDvrijemeIzlaza";
            this.cDvrijemeIzlaza.ReadOnly = true;
            this.cDvrijemeIzlaza.Width = 110;
            // 
            // cDpredujam
            // 
            this.cDpredujam.DataPropertyName = "predujam";
            dataGridViewCellStyle50.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle50.Format = "0.00";
            this.cDpredujam.DefaultCellStyle = dataGridViewCellStyle50;
            this.cDpredujam.HeaderText = "Predujam";
            this.cDpredujam.Name = "cDpredujam";
            this.cDpredujam.ReadOnly = true;
            this.cDpredujam.Width = 110;
            // 
            // cDIznosPotrosen
            // 
            this.cDIznosPotrosen.DataPropertyName = "prodajna";
            dataGridViewCellStyle51.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle51.Format = "0.00";
            this.cDIznosPotrosen.DefaultCellStyle = dataGridViewCellStyle51;
            this.cDIznosPotrosen.HeaderText = "Iznos potrošenog";
            this.cDIznosPotrosen.Name = "cDIznosPotrosen";
            this.cDIznosPotrosen.ReadOnly = true;
            this.cDIznosPotrosen.Width = 110;
            // 
            // cDRazlika
            // 
            this.cDRazlika.DataPropertyName = "razlika";
            dataGridViewCellStyle52.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle52.Format = "0.00";
            this.cDRazlika.DefaultCellStyle = dataGridViewCellStyle52;
            this.cDRazlika.HeaderText = "Razlika";
            this.cDRazlika.Name = "cDRazlika";
            this.cDRazlika.ReadOnly = true;
            this.cDRazlika.Width = 110;
            // 
            // cDRacIzlaz
            // 
            this.cDRacIzlaz.DataPropertyName = "izlaz_broj_racuna";
            dataGridViewCellStyle53.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cDRacIzlaz.DefaultCellStyle = dataGridViewCellStyle53;
            this.cDRacIzlaz.HeaderText = "Račun izlaza";
            this.cDRacIzlaz.Name = "cDRacIzlaz";
            this.cDRacIzlaz.ReadOnly = true;
            // 
            // LB_DNEVNI_BR_RACUN
            // 
            this.LB_DNEVNI_BR_RACUN.AutoSize = true;
            this.LB_DNEVNI_BR_RACUN.Location = new System.Drawing.Point(319, 12);
            this.LB_DNEVNI_BR_RACUN.Name = "LB_DNEVNI_BR_RACUN";
            this.LB_DNEVNI_BR_RACUN.Size = new System.Drawing.Size(94, 15);
            this.LB_DNEVNI_BR_RACUN.TabIndex = 11;
            this.LB_DNEVNI_BR_RACUN.Text = "Ukupno računa:";
            // 
            // TB_DNEVNI_BR_RAC
            // 
            this.TB_DNEVNI_BR_RAC.Location = new System.Drawing.Point(416, 9);
            this.TB_DNEVNI_BR_RAC.Name = "TB_DNEVNI_BR_RAC";
            this.TB_DNEVNI_BR_RAC.ReadOnly = true;
            this.TB_DNEVNI_BR_RAC.Size = new System.Drawing.Size(68, 21);
            this.TB_DNEVNI_BR_RAC.TabIndex = 10;
            this.TB_DNEVNI_BR_RAC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LB_ID_NARUKVICE
            // 
            this.LB_ID_NARUKVICE.AutoSize = true;
            this.LB_ID_NARUKVICE.Location = new System.Drawing.Point(123, 12);
            this.LB_ID_NARUKVICE.Name = "LB_ID_NARUKVICE";
            this.LB_ID_NARUKVICE.Size = new System.Drawing.Size(67, 15);
            this.LB_ID_NARUKVICE.TabIndex = 8;
            this.LB_ID_NARUKVICE.Text = "Lable Hide";
            // 
            // TB_DNEVNI_POTROSENO
            // 
            this.TB_DNEVNI_POTROSENO.Location = new System.Drawing.Point(789, 9);
            this.TB_DNEVNI_POTROSENO.Name = "TB_DNEVNI_POTROSENO";
            this.TB_DNEVNI_POTROSENO.ReadOnly = true;
            this.TB_DNEVNI_POTROSENO.Size = new System.Drawing.Size(78, 21);
            this.TB_DNEVNI_POTROSENO.TabIndex = 7;
            this.TB_DNEVNI_POTROSENO.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_DNEVNI_PREDUJAM
            // 
            this.TB_DNEVNI_PREDUJAM.Location = new System.Drawing.Point(674, 9);
            this.TB_DNEVNI_PREDUJAM.Name = "TB_DNEVNI_PREDUJAM";
            this.TB_DNEVNI_PREDUJAM.ReadOnly = true;
            this.TB_DNEVNI_PREDUJAM.Size = new System.Drawing.Size(78, 21);
            this.TB_DNEVNI_PREDUJAM.TabIndex = 6;
            this.TB_DNEVNI_PREDUJAM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_DNEVNI_RAZLIKA
            // 
            this.TB_DNEVNI_RAZLIKA.Location = new System.Drawing.Point(899, 9);
            this.TB_DNEVNI_RAZLIKA.Name = "TB_DNEVNI_RAZLIKA";
            this.TB_DNEVNI_RAZLIKA.ReadOnly = true;
            this.TB_DNEVNI_RAZLIKA.Size = new System.Drawing.Size(78, 21);
            this.TB_DNEVNI_RAZLIKA.TabIndex = 2;
            this.TB_DNEVNI_RAZLIKA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BTN_DNEVNI_RACUNI
            // 
            this.BTN_DNEVNI_RACUNI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_DNEVNI_RACUNI.Image = global::Lanraren.Properties.Resources.Compare_16x;
            this.BTN_DNEVNI_RACUNI.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTN_DNEVNI_RACUNI.Location = new System.Drawing.Point(7, 6);
            this.BTN_DNEVNI_RACUNI.Name = "BTN_DNEVNI_RACUNI";
            this.BTN_DNEVNI_RACUNI.Size = new System.Drawing.Size(109, 27);
            this.BTN_DNEVNI_RACUNI.TabIndex = 5;
            this.BTN_DNEVNI_RACUNI.Text = "Prikaži račune";
            this.BTN_DNEVNI_RACUNI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTN_DNEVNI_RACUNI.UseVisualStyleBackColor = true;
            this.BTN_DNEVNI_RACUNI.Click += new System.EventHandler(this.BTN_DNEVNI_RACUNI_Click);
            // 
            // SPLIT_DNEVNI_4
            // 
            this.SPLIT_DNEVNI_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPLIT_DNEVNI_4.Location = new System.Drawing.Point(0, 0);
            this.SPLIT_DNEVNI_4.Name = "SPLIT_DNEVNI_4";
            this.SPLIT_DNEVNI_4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SPLIT_DNEVNI_4.Panel1
            // 
            this.SPLIT_DNEVNI_4.Panel1.Controls.Add(this.SPLIT_DNEVNI_5);
            // 
            // SPLIT_DNEVNI_4.Panel2
            // 
            this.SPLIT_DNEVNI_4.Panel2.Controls.Add(this.TB_DNEVNI_RACUN_UKUPNO);
            this.SPLIT_DNEVNI_4.Panel2.Controls.Add(this.LB_ID_RACUNA);
            this.SPLIT_DNEVNI_4.Panel2.Controls.Add(this.BTN_DNEVNI_STAVKE);
            this.SPLIT_DNEVNI_4.Size = new System.Drawing.Size(994, 250);
            this.SPLIT_DNEVNI_4.SplitterDistance = 211;
            this.SPLIT_DNEVNI_4.TabIndex = 0;
            // 
            // SPLIT_DNEVNI_5
            // 
            this.SPLIT_DNEVNI_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPLIT_DNEVNI_5.Location = new System.Drawing.Point(0, 0);
            this.SPLIT_DNEVNI_5.Name = "SPLIT_DNEVNI_5";
            // 
            // SPLIT_DNEVNI_5.Panel1
            // 
            this.SPLIT_DNEVNI_5.Panel1.Controls.Add(this.DG_DNEVNI_RACUNI);
            // 
            // SPLIT_DNEVNI_5.Panel2
            // 
            this.SPLIT_DNEVNI_5.Panel2.Controls.Add(this.DG_DNEVNI_STAVKE);
            this.SPLIT_DNEVNI_5.Size = new System.Drawing.Size(994, 211);
            this.SPLIT_DNEVNI_5.SplitterDistance = 495;
            this.SPLIT_DNEVNI_5.TabIndex = 0;
            // 
            // DG_DNEVNI_RACUNI
            // 
            this.DG_DNEVNI_RACUNI.AllowUserToAddRows = false;
            this.DG_DNEVNI_RACUNI.AllowUserToDeleteRows = false;
            dataGridViewCellStyle54.BackColor = System.Drawing.Color.White;
            this.DG_DNEVNI_RACUNI.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle54;
            this.DG_DNEVNI_RACUNI.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.DG_DNEVNI_RACUNI.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG_DNEVNI_RACUNI.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cDRImage,
            this.cDRMkd,
            this.cDRBrRacun,
            this.cDRVrijeme,
            this.cDRKnjizio,
            this.cDRSt,
            this.cDRIznos,
            this.cDRDatum,
            this.cDRZe});
            this.DG_DNEVNI_RACUNI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DG_DNEVNI_RACUNI.Location = new System.Drawing.Point(0, 0);
            this.DG_DNEVNI_RACUNI.Name = "DG_DNEVNI_RACUNI";
            this.DG_DNEVNI_RACUNI.ReadOnly = true;
            this.DG_DNEVNI_RACUNI.RowHeadersVisible = false;
            dataGridViewCellStyle55.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.DG_DNEVNI_RACUNI.RowsDefaultCellStyle = dataGridViewCellStyle55;
            this.DG_DNEVNI_RACUNI.Size = new System.Drawing.Size(495, 211);
            this.DG_DNEVNI_RACUNI.TabIndex = 1;
            this.DG_DNEVNI_RACUNI.SelectionChanged += new System.EventHandler(this.DG_DNEVNI_RACUNI_SelectionChanged);
            // 
            // cDRImage
            // 
            this.cDRImage.HeaderText = "";
            this.cDRImage.Image = global::Lanraren.Properties.Resources.Item_16x;
            this.cDRImage.Name = "cDRImage";
            this.cDRImage.ReadOnly = true;
            this.cDRImage.Width = 50;
            // 
            // cDRMkd
            // 
            this.cDRMkd.DataPropertyName = "sifra_blagajne";
            dataGridViewCellStyle56.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cDRMkd.DefaultCellStyle = dataGridViewCellStyle56;
            this.cDRMkd.HeaderText = "Mkd";
            this.cDRMkd.Name = "cDRMkd";
            this.cDRMkd.ReadOnly = true;
            this.cDRMkd.Width = 40;
            // 
            // cDRBrRacun
            // 
            this.cDRBrRacun.DataPropertyName = "broj_racuna";
            dataGridViewCellStyle57.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cDRBrRacun.DefaultCellStyle = dataGridViewCellStyle57;
            this.cDRBrRacun.HeaderText = "Račun";
            this.cDRBrRacun.Name = "cDRBrRacun";
            this.cDRBrRacun.ReadOnly = true;
            this.cDRBrRacun.Width = 90;
            // 
            // cDRVrijeme
            // 
            this.cDRVrijeme.DataPropertyName = "vrijeme";
            dataGridViewCellStyle58.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cDRVrijeme.DefaultCellStyle = dataGridViewCellStyle58;
            this.cDRVrijeme.HeaderText = "Vrijeme";
            this.cDRVrijeme.Name = "cDRVrijeme";
            this.cDRVrijeme.ReadOnly = true;
            this.cDRVrijeme.Width = 80;
            // 
            // cDRKnjizio
            // 
            this.cDRKnjizio.DataPropertyName = "knjizio";
            this.cDRKnjizio.HeaderText = "Knjižio";
            this.cDRKnjizio.Name = "cDRKnjizio";
            this.cDRKnjizio.ReadOnly = true;
            this.cDRKnjizio.Width = 110;
            // 
            // cDRSt
            // 
            this.cDRSt.DataPropertyName = "aktivna";
            dataGridViewCellStyle59.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cDRSt.DefaultCellStyle = dataGridViewCellStyle59;
            this.cDRSt.HeaderText = "St.";
            this.cDRSt.Name = "cDRSt";
            this.cDRSt.ReadOnly = true;
            this.cDRSt.Width = 25;
            // 
            // cDRIznos
            // 
            this.cDRIznos.DataPropertyName = "total";
            dataGridViewCellStyle60.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle60.Format = "0.00";
            this.cDRIznos.DefaultCellStyle = dataGridViewCellStyle60;
            this.cDRIznos.HeaderText = "Iznos";
            this.cDRIznos.Name = "cDRIznos";
            this.cDRIznos.ReadOnly = true;
            // 
            // cDRDatum
            // 
            this.cDRDatum.DataPropertyName = "datum_promjene";
            dataGridViewCellStyle61.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cDRDatum.DefaultCellStyle = dataGridViewCellStyle61;
            this.cDRDatum.HeaderText = "Datum";
            this.cDRDatum.Name = "cDRDatum";
            this.cDRDatum.ReadOnly = true;
            // 
            // cDRZe
            // 
            this.cDRZe.DataPropertyName = "broj_ulaza";
            dataGridViewCellStyle62.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cDRZe.DefaultCellStyle = dataGridViewCellStyle62;
            this.cDRZe.HeaderText = "Ze";
            this.cDRZe.Name = "cDRZe";
            this.cDRZe.ReadOnly = true;
            // 
            // DG_DNEVNI_STAVKE
            // 
            this.DG_DNEVNI_STAVKE.AllowUserToAddRows = false;
            this.DG_DNEVNI_STAVKE.AllowUserToDeleteRows = false;
            dataGridViewCellStyle63.BackColor = System.Drawing.Color.White;
            this.DG_DNEVNI_STAVKE.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle63;
            this.DG_DNEVNI_STAVKE.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.DG_DNEVNI_STAVKE.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG_DNEVNI_STAVKE.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cDSImage,
            this.cDSSifra,
            this.cDSRoba,
            this.cDSActiv,
            this.cDSJedMj,
            this.cDSKolicina,
            this.cDSProdajna,
            this.cDSIznos,
            this.cDSSifGr,
            this.cDSPorez,
            this.cDSMt});
            this.DG_DNEVNI_STAVKE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DG_DNEVNI_STAVKE.Location = new System.Drawing.Point(0, 0);
            this.DG_DNEVNI_STAVKE.Name = "DG_DNEVNI_STAVKE";
            this.DG_DNEVNI_STAVKE.ReadOnly = true;
            this.DG_DNEVNI_STAVKE.RowHeadersVisible = false;
            dataGridViewCellStyle64.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.DG_DNEVNI_STAVKE.RowsDefaultCellStyle = dataGridViewCellStyle64;
            this.DG_DNEVNI_STAVKE.Size = new System.Drawing.Size(495, 211);
            this.DG_DNEVNI_STAVKE.TabIndex = 0;
            // 
            // cDSImage
            // 
            this.cDSImage.HeaderText = "";
            this.cDSImage.Image = global::Lanraren.Properties.Resources.Item_16x;
            this.cDSImage.Name = "cDSImage";
            this.cDSImage.ReadOnly = true;
            this.cDSImage.Width = 50;
            // 
            // cDSSifra
            // 
            this.cDSSifra.DataPropertyName = "sifra_robe";
            this.cDSSifra.HeaderText = "Šifra";
            this.cDSSifra.Name = "cDSSifra";
            this.cDSSifra.ReadOnly = true;
            this.cDSSifra.Width = 60;
            // 
            // cDSRoba
            // 
            this.cDSRoba.DataPropertyName = "roba";
            this.cDSRoba.HeaderText = "Roba";
            this.cDSRoba.Name = "cDSRoba";
            this.cDSRoba.ReadOnly = true;
            this.cDSRoba.Width = 150;
            // 
            // cDSActiv
            // 
            this.cDSActiv.DataPropertyName = "aktivna";
            dataGridViewCellStyle65.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cDSActiv.DefaultCellStyle = dataGridViewCellStyle65;
            this.cDSActiv.HeaderText = "St.";
            this.cDSActiv.Name = "cDSActiv";
            this.cDSActiv.ReadOnly = true;
            this.cDSActiv.Width = 25;
            // 
            // cDSJedMj
            // 
            this.cDSJedMj.DataPropertyName = "jedinica_mjere";
            dataGridViewCellStyle66.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cDSJedMj.DefaultCellStyle = dataGridViewCellStyle66;
            this.cDSJedMj.HeaderText = "J.m";
            this.cDSJedMj.Name = "cDSJedMj";
            this.cDSJedMj.ReadOnly = true;
            this.cDSJedMj.Width = 40;
            // 
            // cDSKolicina
            // 
            this.cDSKolicina.DataPropertyName = "kolicina";
            dataGridViewCellStyle67.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle67.Format = "0.00";
            this.cDSKolicina.DefaultCellStyle = dataGridViewCellStyle67;
            this.cDSKolicina.HeaderText = "Kol.";
            this.cDSKolicina.Name = "cDSKolicina";
            this.cDSKolicina.ReadOnly = true;
            this.cDSKolicina.Width = 40;
            // 
            // cDSProdajna
            // 
            this.cDSProdajna.DataPropertyName = "prodajna";
            dataGridViewCellStyle68.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle68.Format = "0.00";
            this.cDSProdajna.DefaultCellStyle = dataGridViewCellStyle68;
            this.cDSProdajna.HeaderText = "Prodajna";
            this.cDSProdajna.Name = "cDSProdajna";
            this.cDSProdajna.ReadOnly = true;
            this.cDSProdajna.Width = 60;
            // 
            // cDSIznos
            // 
            this.cDSIznos.DataPropertyName = "iznos";
            dataGridViewCellStyle69.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle69.Format = "0.00";
            this.cDSIznos.DefaultCellStyle = dataGridViewCellStyle69;
            this.cDSIznos.HeaderText = "Iznos";
            this.cDSIznos.Name = "cDSIznos";
            this.cDSIznos.ReadOnly = true;
            this.cDSIznos.Width = 70;
            // 
            // cDSSifGr
            // 
            this.cDSSifGr.DataPropertyName = "sif_gr";
            dataGridViewCellStyle70.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cDSSifGr.DefaultCellStyle = dataGridViewCellStyle70;
            this.cDSSifGr.HeaderText = "Grupa";
            this.cDSSifGr.Name = "cDSSifGr";
            this.cDSSifGr.ReadOnly = true;
            this.cDSSifGr.Width = 50;
            // 
            // cDSPorez
            // 
            this.cDSPorez.DataPropertyName = "posto_poreza";
            dataGridViewCellStyle71.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cDSPorez.DefaultCellStyle = dataGridViewCellStyle71;
            this.cDSPorez.HeaderText = "Porez";
            this.cDSPorez.Name = "cDSPorez";
            this.cDSPorez.ReadOnly = true;
            this.cDSPorez.Width = 50;
            // 
            // cDSMt
            // 
            this.cDSMt.DataPropertyName = "sifra_mjesta_troska";
            dataGridViewCellStyle72.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cDSMt.DefaultCellStyle = dataGridViewCellStyle72;
            this.cDSMt.HeaderText = "Šif.Mt";
            this.cDSMt.Name = "cDSMt";
            this.cDSMt.ReadOnly = true;
            this.cDSMt.Width = 50;
            // 
            // TB_DNEVNI_RACUN_UKUPNO
            // 
            this.TB_DNEVNI_RACUN_UKUPNO.Location = new System.Drawing.Point(406, 7);
            this.TB_DNEVNI_RACUN_UKUPNO.Name = "TB_DNEVNI_RACUN_UKUPNO";
            this.TB_DNEVNI_RACUN_UKUPNO.ReadOnly = true;
            this.TB_DNEVNI_RACUN_UKUPNO.Size = new System.Drawing.Size(78, 21);
            this.TB_DNEVNI_RACUN_UKUPNO.TabIndex = 12;
            this.TB_DNEVNI_RACUN_UKUPNO.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LB_ID_RACUNA
            // 
            this.LB_ID_RACUNA.AutoSize = true;
            this.LB_ID_RACUNA.Location = new System.Drawing.Point(123, 9);
            this.LB_ID_RACUNA.Name = "LB_ID_RACUNA";
            this.LB_ID_RACUNA.Size = new System.Drawing.Size(67, 15);
            this.LB_ID_RACUNA.TabIndex = 12;
            this.LB_ID_RACUNA.Text = "Lable Hide";
            // 
            // BTN_DNEVNI_STAVKE
            // 
            this.BTN_DNEVNI_STAVKE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_DNEVNI_STAVKE.Image = global::Lanraren.Properties.Resources.Compare_16x;
            this.BTN_DNEVNI_STAVKE.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTN_DNEVNI_STAVKE.Location = new System.Drawing.Point(7, 3);
            this.BTN_DNEVNI_STAVKE.Name = "BTN_DNEVNI_STAVKE";
            this.BTN_DNEVNI_STAVKE.Size = new System.Drawing.Size(109, 27);
            this.BTN_DNEVNI_STAVKE.TabIndex = 8;
            this.BTN_DNEVNI_STAVKE.Text = "Prikaži stavke";
            this.BTN_DNEVNI_STAVKE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTN_DNEVNI_STAVKE.UseVisualStyleBackColor = true;
            this.BTN_DNEVNI_STAVKE.Click += new System.EventHandler(this.BTN_DNEVNI_STAVKE_Click);
            // 
            // TAB_NARUKVICE
            // 
            this.TAB_NARUKVICE.AllowDrop = true;
            this.TAB_NARUKVICE.Controls.Add(this.TBC_DNEVNE);
            this.TAB_NARUKVICE.Controls.Add(this.TBC_ARHIVSKE);
            this.TAB_NARUKVICE.Controls.Add(this.TBC_REPORT);
            this.TAB_NARUKVICE.Controls.Add(this.TBC_ARHIVIRANJE);
            this.TAB_NARUKVICE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TAB_NARUKVICE.Location = new System.Drawing.Point(0, 0);
            this.TAB_NARUKVICE.Name = "TAB_NARUKVICE";
            this.TAB_NARUKVICE.SelectedIndex = 0;
            this.TAB_NARUKVICE.Size = new System.Drawing.Size(1008, 651);
            this.TAB_NARUKVICE.TabIndex = 0;
            this.TAB_NARUKVICE.SelectedIndexChanged += new System.EventHandler(this.TAB_NARUKVICE_SelectedIndexChanged);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Image = global::Lanraren.Properties.Resources.Actor_16x;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Width = 50;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.HeaderText = "";
            this.dataGridViewImageColumn2.Image = global::Lanraren.Properties.Resources.Item_16x;
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.Width = 50;
            // 
            // dataGridViewImageColumn4
            // 
            this.dataGridViewImageColumn4.HeaderText = "";
            this.dataGridViewImageColumn4.Image = global::Lanraren.Properties.Resources.Actor_16x;
            this.dataGridViewImageColumn4.Name = "dataGridViewImageColumn4";
            this.dataGridViewImageColumn4.Width = 50;
            // 
            // dataGridViewImageColumn5
            // 
            this.dataGridViewImageColumn5.HeaderText = "";
            this.dataGridViewImageColumn5.Image = global::Lanraren.Properties.Resources.Item_16x;
            this.dataGridViewImageColumn5.Name = "dataGridViewImageColumn5";
            this.dataGridViewImageColumn5.Width = 50;
            // 
            // dataGridViewImageColumn6
            // 
            this.dataGridViewImageColumn6.HeaderText = "";
            this.dataGridViewImageColumn6.Image = global::Lanraren.Properties.Resources.Item_16x;
            this.dataGridViewImageColumn6.Name = "dataGridViewImageColumn6";
            this.dataGridViewImageColumn6.Width = 50;
            // 
            // dataGridViewImageColumn7
            // 
            this.dataGridViewImageColumn7.HeaderText = "";
            this.dataGridViewImageColumn7.Image = global::Lanraren.Properties.Resources.Actor_16x;
            this.dataGridViewImageColumn7.Name = "dataGridViewImageColumn7";
            this.dataGridViewImageColumn7.Width = 50;
            // 
            // NAR_RUKOVANJE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 651);
            this.Controls.Add(this.TAB_NARUKVICE);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "NAR_RUKOVANJE";
            this.Text = "Narukvice rukovanje";
            this.Load += new System.EventHandler(this.NAR_RUKOVANJE_Load);
            this.TBC_ARHIVIRANJE.ResumeLayout(false);
            this.SPLIT_ARHIVIRANJE_1.Panel1.ResumeLayout(false);
            this.SPLIT_ARHIVIRANJE_1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_ARHIVIRANJE_1)).EndInit();
            this.SPLIT_ARHIVIRANJE_1.ResumeLayout(false);
            this.SPLIT_ARHIVIRANJE_2.Panel1.ResumeLayout(false);
            this.SPLIT_ARHIVIRANJE_2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_ARHIVIRANJE_2)).EndInit();
            this.SPLIT_ARHIVIRANJE_2.ResumeLayout(false);
            this.GB_ARHIVIRANJE_PAR.ResumeLayout(false);
            this.GB_ARHIVIRANJE_PAR.PerformLayout();
            this.SPLIT_ARHIVIRANJE_3.Panel1.ResumeLayout(false);
            this.SPLIT_ARHIVIRANJE_3.Panel1.PerformLayout();
            this.SPLIT_ARHIVIRANJE_3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_ARHIVIRANJE_3)).EndInit();
            this.SPLIT_ARHIVIRANJE_3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DG_ARHIVIRANJE)).EndInit();
            this.TBC_REPORT.ResumeLayout(false);
            this.SPLIT_REPORT_1.Panel1.ResumeLayout(false);
            this.SPLIT_REPORT_1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_REPORT_1)).EndInit();
            this.SPLIT_REPORT_1.ResumeLayout(false);
            this.SPLIT_REPORT_2.Panel1.ResumeLayout(false);
            this.SPLIT_REPORT_2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_REPORT_2)).EndInit();
            this.SPLIT_REPORT_2.ResumeLayout(false);
            this.SPLIT_REPORT_3.Panel1.ResumeLayout(false);
            this.SPLIT_REPORT_3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_REPORT_3)).EndInit();
            this.SPLIT_REPORT_3.ResumeLayout(false);
            this.PAN_REPORT_1.ResumeLayout(false);
            this.PAN_REPORT_2.ResumeLayout(false);
            this.SPLIT_REPORT_4.Panel1.ResumeLayout(false);
            this.SPLIT_REPORT_4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_REPORT_4)).EndInit();
            this.SPLIT_REPORT_4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DG_REPORT_A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DG_REPORT_B)).EndInit();
            this.TBC_ARHIVSKE.ResumeLayout(false);
            this.SPLIT_ARHIVSKI_1.Panel1.ResumeLayout(false);
            this.SPLIT_ARHIVSKI_1.Panel1.PerformLayout();
            this.SPLIT_ARHIVSKI_1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_ARHIVSKI_1)).EndInit();
            this.SPLIT_ARHIVSKI_1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PB_ARHIVSKI_SEARCH)).EndInit();
            this.SPLIT_ARHIVSKI_2.Panel1.ResumeLayout(false);
            this.SPLIT_ARHIVSKI_2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_ARHIVSKI_2)).EndInit();
            this.SPLIT_ARHIVSKI_2.ResumeLayout(false);
            this.SPLIT_ARHIVSKI_3.Panel1.ResumeLayout(false);
            this.SPLIT_ARHIVSKI_3.Panel2.ResumeLayout(false);
            this.SPLIT_ARHIVSKI_3.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_ARHIVSKI_3)).EndInit();
            this.SPLIT_ARHIVSKI_3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ArchiveGrid)).EndInit();
            this.SPLIT_ARHIVSKI_4.Panel1.ResumeLayout(false);
            this.SPLIT_ARHIVSKI_4.Panel2.ResumeLayout(false);
            this.SPLIT_ARHIVSKI_4.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_ARHIVSKI_4)).EndInit();
            this.SPLIT_ARHIVSKI_4.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DG_ARHIVSKI_RACUNI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DG_ARHIVSKI_STAVKE)).EndInit();
            this.TBC_DNEVNE.ResumeLayout(false);
            this.SPLIT_DNEVNI_1.Panel1.ResumeLayout(false);
            this.SPLIT_DNEVNI_1.Panel1.PerformLayout();
            this.SPLIT_DNEVNI_1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_DNEVNI_1)).EndInit();
            this.SPLIT_DNEVNI_1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PB_DNEVNI_SEARCH)).EndInit();
            this.SPLIT_DNEVNI_2.Panel1.ResumeLayout(false);
            this.SPLIT_DNEVNI_2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_DNEVNI_2)).EndInit();
            this.SPLIT_DNEVNI_2.ResumeLayout(false);
            this.SPLIT_DNEVNI_3.Panel1.ResumeLayout(false);
            this.SPLIT_DNEVNI_3.Panel2.ResumeLayout(false);
            this.SPLIT_DNEVNI_3.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_DNEVNI_3)).EndInit();
            this.SPLIT_DNEVNI_3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DG_DNEVNI)).EndInit();
            this.SPLIT_DNEVNI_4.Panel1.ResumeLayout(false);
            this.SPLIT_DNEVNI_4.Panel2.ResumeLayout(false);
            this.SPLIT_DNEVNI_4.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_DNEVNI_4)).EndInit();
            this.SPLIT_DNEVNI_4.ResumeLayout(false);
            this.SPLIT_DNEVNI_5.Panel1.ResumeLayout(false);
            this.SPLIT_DNEVNI_5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SPLIT_DNEVNI_5)).EndInit();
            this.SPLIT_DNEVNI_5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DG_DNEVNI_RACUNI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DG_DNEVNI_STAVKE)).EndInit();
            this.TAB_NARUKVICE.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
