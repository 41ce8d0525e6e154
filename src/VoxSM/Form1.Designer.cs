namespace VoxSM
{
    partial class Form1
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                gn();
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
            this.components = new System.ComponentModel.Container();
            this.richTextBox_message = new System.Windows.Forms.RichTextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer_msg = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_trd = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_msg = new System.Windows.Forms.ToolStripStatusLabel();
            this.openvalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.protocolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startStopMsgerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.textBox_memo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.richTextBox_VoxStatus = new System.Windows.Forms.RichTextBox();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.panel2 = new System.Windows.Forms.Panel();
            this.richTextBox_VOX = new System.Windows.Forms.RichTextBox();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.particlesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.materialsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitRegionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox_NullVal = new System.Windows.Forms.ToolStripTextBox();
            this.matE5PartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.richTextBox_MESHstatus = new System.Windows.Forms.RichTextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.savevalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.loadGlobalMeshMTvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveGlobalMeshMTvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.callTetviewsmesheleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scanGridgenerateMeshByMTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.menuStrip3 = new System.Windows.Forms.MenuStrip();
            this.globalMESHStaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.button_reconstructGM = new System.Windows.Forms.Button();
            this.checkBox_autoReconGM = new System.Windows.Forms.CheckBox();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.sTOPTrdrunToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testDebugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dATAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.freeVOXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.freeMESHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gCCollectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.memoryUsageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unifyRTBcolorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.richTextBox_MESH = new System.Windows.Forms.RichTextBox();
            this.getStatisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textBox_smooth_lambda = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.button_smooth_do = new System.Windows.Forms.Button();
            this.checkBox_smooth_lAuto = new System.Windows.Forms.CheckBox();
            this.textBox_smooth_kBP = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_smoothN = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton_TG_outCmdW = new System.Windows.Forms.RadioButton();
            this.textBox_TG_switches = new System.Windows.Forms.TextBox();
            this.button_TG_go = new System.Windows.Forms.Button();
            this.button_TG_cmd = new System.Windows.Forms.Button();
            this.button_TG_openfile = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button_TG_stdFN = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.textBox_smooth_skipD = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.testsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkFsIntersectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.radioButton_Enodes_free = new System.Windows.Forms.RadioButton();
            this.radioButton_Enodes_nth = new System.Windows.Forms.RadioButton();
            this.radioButton_Enodes_get = new System.Windows.Forms.RadioButton();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.radioButton_Efaces_free = new System.Windows.Forms.RadioButton();
            this.radioButton_Efaces_nth = new System.Windows.Forms.RadioButton();
            this.radioButton_Efaces_get = new System.Windows.Forms.RadioButton();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.radioButton_Vedgs_free = new System.Windows.Forms.RadioButton();
            this.radioButton_Vedgs_nth = new System.Windows.Forms.RadioButton();
            this.radioButton_Vedgs_get = new System.Windows.Forms.RadioButton();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.radioButton_Vneighs_free = new System.Windows.Forms.RadioButton();
            this.radioButton_Vneighs_nth = new System.Windows.Forms.RadioButton();
            this.radioButton_Vneighs_get = new System.Windows.Forms.RadioButton();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.radioButton_Vregs_free = new System.Windows.Forms.RadioButton();
            this.radioButton_Vregs_nth = new System.Windows.Forms.RadioButton();
            this.radioButton_Vregs_get = new System.Windows.Forms.RadioButton();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.radioButton_areaNs_free = new System.Windows.Forms.RadioButton();
            this.radioButton_areaNs_nth = new System.Windows.Forms.RadioButton();
            this.radioButton_areaNs_get = new System.Windows.Forms.RadioButton();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.radioButton_sVabs_free = new System.Windows.Forms.RadioButton();
            this.radioButton_sVabs_nth = new System.Windows.Forms.RadioButton();
            this.radioButton_sVabs_get = new System.Windows.Forms.RadioButton();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.radioButton_GridData1_free = new System.Windows.Forms.RadioButton();
            this.radioButton_GridData1_nth = new System.Windows.Forms.RadioButton();
            this.radioButton_GridData1_get = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_callTV = new System.Windows.Forms.CheckBox();
            this.button_smesh = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.checkBox_excludeNull = new System.Windows.Forms.CheckBox();
            this.checkBox_focalRegions = new System.Windows.Forms.CheckBox();
            this.checkBox_hideRVE = new System.Windows.Forms.CheckBox();
            this.checkBox_MatColorOnly = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.textBox_TG_infpath = new System.Windows.Forms.RichTextBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBox_fixRVEtol = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox_fixRVE = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.getParticlesurfacesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getEdgesstatisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.textBox_SE_fac = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox_SE_eLmax = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.button_stretchShortEdges = new System.Windows.Forms.Button();
            this.textBox_SE_n = new System.Windows.Forms.TextBox();
            this.button_Simp_builtHeap = new System.Windows.Forms.Button();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.checkBox_Simp_fixR4p = new System.Windows.Forms.CheckBox();
            this.textBox_Simp_FP_flatTol = new System.Windows.Forms.TextBox();
            this.checkBox_Simp_useCosts = new System.Windows.Forms.CheckBox();
            this.checkBox_Simp_FPr3p = new System.Windows.Forms.CheckBox();
            this.checkbox_Simp_FPr2 = new System.Windows.Forms.CheckBox();
            this.checkBox_Simp_eR3pOnly = new System.Windows.Forms.CheckBox();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.checkBox_Simp_FPr2Flat = new System.Windows.Forms.CheckBox();
            this.richTextBox_eHEAPstatus = new System.Windows.Forms.RichTextBox();
            this.button_Simp_freeHeap = new System.Windows.Forms.Button();
            this.button_Simp_contractHeap = new System.Windows.Forms.Button();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label_sT_FAmin = new System.Windows.Forms.Label();
            this.textBox_Simp_FAmin = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox_Simp_FAmax = new System.Windows.Forms.TextBox();
            this.textBox_Simp_FQmin = new System.Windows.Forms.TextBox();
            this.textBox_Simp_lminlmedMin = new System.Windows.Forms.TextBox();
            this.textBox_Simp_lmed2Amax = new System.Windows.Forms.TextBox();
            this.textBox_Simp_VsEsMax = new System.Windows.Forms.TextBox();
            this.textBox_Simp_eLr3pMax = new System.Windows.Forms.TextBox();
            this.checkBox_Simp_PC = new System.Windows.Forms.CheckBox();
            this.checkBox_Simp_IntersectionT = new System.Windows.Forms.CheckBox();
            this.textBox_Simp_PCdMin = new System.Windows.Forms.TextBox();
            this.textBox_Simp_errmax = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox_Simp_foldingNumMin = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textBox_Simp_sRuns = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.radioButton_Smooth_r2Only = new System.Windows.Forms.RadioButton();
            this.radioButton_Smooth_r3pOnly = new System.Windows.Forms.RadioButton();
            this.radioButton_Smooth_rAll = new System.Windows.Forms.RadioButton();
            this.checkBox_smEdgesOnly = new System.Windows.Forms.CheckBox();
            this.checkBox_Simp_badFsEH = new System.Windows.Forms.CheckBox();
            this.checkVsPinchCloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.getFsStatisticsDetailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportBadFsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.countBadFsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.richTextBox_vm_winHeader = new System.Windows.Forms.RichTextBox();
            this.checkBox_vm_matOnly = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.checkBox_Simp_r0cost = new System.Windows.Forms.CheckBox();
            this.button_dataFNG_unselectAll = new System.Windows.Forms.Button();
            this.checkBox_Simp_noEr3p = new System.Windows.Forms.CheckBox();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox_Grid1n = new System.Windows.Forms.TextBox();
            this.checkBox_Grid1n = new System.Windows.Forms.CheckBox();
            this.modifyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox_GMscaleFac = new System.Windows.Forms.ToolStripTextBox();
            this.scaleModel1e6umToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textBox_Simp_PCfac = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.textBox_Simp_eLfac = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.button_vm_gm = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.printParticlesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printMaterialsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.button_vm_partVols_ele = new System.Windows.Forms.Button();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adjustRVEEdgesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fairRVEBoundaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textBox_Simp_eLr4Max = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.checkBox_vm_useCT = new System.Windows.Forms.CheckBox();
            this.checkBox_plotSinglePs = new System.Windows.Forms.CheckBox();
            this.panel_selectPs = new System.Windows.Forms.Panel();
            this.label28 = new System.Windows.Forms.Label();
            this.textBox_plotSinglePs = new System.Windows.Forms.TextBox();
            this.button_vm_CTcorrect = new System.Windows.Forms.Button();
            this.panel_CTcorr = new System.Windows.Forms.Panel();
            this.richTextBox_CTcorr = new System.Windows.Forms.RichTextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.button_vm_CTcorrect_do = new System.Windows.Forms.Button();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.printANSYSarraysplitPnumsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textBox_vm_hGB = new System.Windows.Forms.TextBox();
            this.checkBox_vm_solidGB = new System.Windows.Forms.CheckBox();
            this.checkBox_Simp_inverseSort = new System.Windows.Forms.CheckBox();
            this.button_vm_sGBparas = new System.Windows.Forms.Button();
            this.panel_vm_sGBparas = new System.Windows.Forms.Panel();
            this.textBox_vm_sGB_hmax = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.textBox_vm_sGB_hmin = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.textBox_vm_sGB_Nmax = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.textBox_vm_sGB_de = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.textBox_vm_sGB_MINh = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.textBox_vm_sGB_dh = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.panel_Simp_costs = new System.Windows.Forms.Panel();
            this.textBox_Simp_errmaxPores = new System.Windows.Forms.TextBox();
            this.checkBox_Simp_sepCostsPores = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.menuStrip2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.menuStrip3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.panel_Simp_costs.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel_selectPs.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.panel_vm_sGBparas.SuspendLayout();
            this.panel_CTcorr.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splitContainer1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1184, 715);
            this.panel1.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new System.Drawing.Size(1184, 715);
            this.splitContainer1.SplitterDistance = 760;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(760, 715);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.richTextBox_VoxStatus);
            this.tabPage1.Controls.Add(this.menuStrip2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(752, 689);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "VOX";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.richTextBox_VOX);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 117);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(746, 569);
            this.panel2.TabIndex = 0;
            // 
            // richTextBox_VOX
            // 
            this.richTextBox_VOX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_VOX.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox_VOX.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_VOX.Name = "richTextBox_VOX";
            this.richTextBox_VOX.Size = new System.Drawing.Size(746, 569);
            this.richTextBox_VOX.TabIndex = 0;
            this.richTextBox_VOX.Text = "";
            // 
            // richTextBox_VoxStatus
            // 
            this.richTextBox_VoxStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.richTextBox_VoxStatus.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox_VoxStatus.Location = new System.Drawing.Point(3, 27);
            this.richTextBox_VoxStatus.Name = "richTextBox_VoxStatus";
            this.richTextBox_VoxStatus.ReadOnly = true;
            this.richTextBox_VoxStatus.Size = new System.Drawing.Size(746, 90);
            this.richTextBox_VoxStatus.TabIndex = 1;
            this.richTextBox_VoxStatus.Text = "";
            // 
            // menuStrip2
            // 
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printToolStripMenuItem,
            this.modifyToolStripMenuItem});
            this.menuStrip2.Location = new System.Drawing.Point(3, 3);
            this.menuStrip2.Name = "menuStrip2";
            this.menuStrip2.Size = new System.Drawing.Size(746, 24);
            this.menuStrip2.TabIndex = 2;
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.particlesToolStripMenuItem1,
            this.materialsToolStripMenuItem1});
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Text = "print";
            // 
            // particlesToolStripMenuItem1
            // 
            this.particlesToolStripMenuItem1.Name = "particlesToolStripMenuItem1";
            this.particlesToolStripMenuItem1.Text = "particles";
            this.particlesToolStripMenuItem1.Click += new System.EventHandler(this.sortByRegionToolStripMenuItem_Click);
            // 
            // materialsToolStripMenuItem1
            // 
            this.materialsToolStripMenuItem1.Name = "materialsToolStripMenuItem1";
            this.materialsToolStripMenuItem1.Text = "materials";
            this.materialsToolStripMenuItem1.Click += new System.EventHandler(this.printMaterialsToolStripMenuItem_Click);
            // 
            // modifyToolStripMenuItem
            // 
            this.modifyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBox_NullVal,
            this.matE5PartToolStripMenuItem,
            this.toolStripSeparator9,
            this.splitRegionsToolStripMenuItem,
            this.printANSYSarraysplitPnumsToolStripMenuItem});
            this.modifyToolStripMenuItem.Name = "modifyToolStripMenuItem";
            this.modifyToolStripMenuItem.Text = "modify";
            // 
            // toolStripTextBox_NullVal
            // 
            this.toolStripTextBox_NullVal.Name = "toolStripTextBox_NullVal";
            this.toolStripTextBox_NullVal.Size = new System.Drawing.Size(100, 23);
            this.toolStripTextBox_NullVal.Text = "0";
            this.toolStripTextBox_NullVal.ToolTipText = "null value (max.)";
            // 
            // matE5PartToolStripMenuItem
            // 
            this.matE5PartToolStripMenuItem.Name = "matE5PartToolStripMenuItem";
            this.matE5PartToolStripMenuItem.Text = "mat E5 part (null value above)";
            this.matE5PartToolStripMenuItem.Click += new System.EventHandler(this.matE5PartToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // splitRegionsToolStripMenuItem
            // 
            this.splitRegionsToolStripMenuItem.Name = "splitRegionsToolStripMenuItem";
            this.splitRegionsToolStripMenuItem.Text = "split regions";
            this.splitRegionsToolStripMenuItem.Click += new System.EventHandler(this.splitRegionsToolStripMenuItem_Click);
            // 
            // printANSYSarraysplitPnumsToolStripMenuItem
            // 
            this.printANSYSarraysplitPnumsToolStripMenuItem.CheckOnClick = true;
            this.printANSYSarraysplitPnumsToolStripMenuItem.Name = "printANSYSarraysplitPnumsToolStripMenuItem";
            this.printANSYSarraysplitPnumsToolStripMenuItem.Text = "print ANSYS rem of orig. part nums (split)";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tabControl2);
            this.tabPage2.Controls.Add(this.panel3);
            this.tabPage2.Controls.Add(this.menuStrip3);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(752, 689);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "MESH";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabPage8);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage9);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(3, 127);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(746, 559);
            this.tabControl2.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.richTextBox_MESH);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(738, 533);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "MESH log";
            // 
            // richTextBox_MESH
            // 
            this.richTextBox_MESH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_MESH.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox_MESH.Location = new System.Drawing.Point(3, 3);
            this.richTextBox_MESH.Name = "richTextBox_MESH";
            this.richTextBox_MESH.Size = new System.Drawing.Size(732, 527);
            this.richTextBox_MESH.TabIndex = 0;
            this.richTextBox_MESH.Text = "";
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.groupBox6);
            this.tabPage8.Controls.Add(this.groupBox15);
            this.tabPage8.Controls.Add(this.groupBox2);
            this.tabPage8.AutoScroll = true;
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(738, 533);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.TabIndex = 1;
            this.tabPage8.Text = "reconstruct";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.groupBox9);
            this.groupBox6.Controls.Add(this.groupBox10);
            this.groupBox6.Controls.Add(this.groupBox11);
            this.groupBox6.Controls.Add(this.groupBox7);
            this.groupBox6.Controls.Add(this.groupBox8);
            this.groupBox6.Controls.Add(this.groupBox12);
            this.groupBox6.Controls.Add(this.groupBox13);
            this.groupBox6.Controls.Add(this.groupBox14);
            this.groupBox6.Controls.Add(this.button_dataFNG_unselectAll);
            this.groupBox6.Controls.Add(this.button_reconstructGM);
            this.groupBox6.Controls.Add(this.checkBox_autoReconGM);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Location = new System.Drawing.Point(6, 6);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(470, 275);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.Text = "reconstruct mesh data";
            this.groupBox6.Enter += new System.EventHandler(this.groupBox6_Enter);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.radioButton_Vregs_get);
            this.groupBox9.Controls.Add(this.radioButton_Vregs_nth);
            this.groupBox9.Controls.Add(this.radioButton_Vregs_free);
            this.groupBox9.Location = new System.Drawing.Point(8, 20);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(108, 88);
            this.groupBox9.TabIndex = 0;
            this.groupBox9.Text = "V regions";
            // 
            // radioButton_Vregs_get
            // 
            this.radioButton_Vregs_get.AutoSize = true;
            this.radioButton_Vregs_get.Location = new System.Drawing.Point(8, 18);
            this.radioButton_Vregs_get.Name = "radioButton_Vregs_get";
            this.radioButton_Vregs_get.TabIndex = 0;
            this.radioButton_Vregs_get.TabStop = true;
            this.radioButton_Vregs_get.Text = "get";
            // 
            // radioButton_Vregs_nth
            // 
            this.radioButton_Vregs_nth.AutoSize = true;
            this.radioButton_Vregs_nth.Checked = true;
            this.radioButton_Vregs_nth.Location = new System.Drawing.Point(8, 40);
            this.radioButton_Vregs_nth.Name = "radioButton_Vregs_nth";
            this.radioButton_Vregs_nth.TabIndex = 1;
            this.radioButton_Vregs_nth.TabStop = true;
            this.radioButton_Vregs_nth.Text = "nth";
            // 
            // radioButton_Vregs_free
            // 
            this.radioButton_Vregs_free.AutoSize = true;
            this.radioButton_Vregs_free.Location = new System.Drawing.Point(8, 62);
            this.radioButton_Vregs_free.Name = "radioButton_Vregs_free";
            this.radioButton_Vregs_free.TabIndex = 2;
            this.radioButton_Vregs_free.TabStop = true;
            this.radioButton_Vregs_free.Text = "free";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.radioButton_Vneighs_get);
            this.groupBox10.Controls.Add(this.radioButton_Vneighs_nth);
            this.groupBox10.Controls.Add(this.radioButton_Vneighs_free);
            this.groupBox10.Location = new System.Drawing.Point(122, 20);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(108, 88);
            this.groupBox10.TabIndex = 1;
            this.groupBox10.Text = "V neighbours";
            // 
            // radioButton_Vneighs_get
            // 
            this.radioButton_Vneighs_get.AutoSize = true;
            this.radioButton_Vneighs_get.Location = new System.Drawing.Point(8, 18);
            this.radioButton_Vneighs_get.Name = "radioButton_Vneighs_get";
            this.radioButton_Vneighs_get.TabIndex = 0;
            this.radioButton_Vneighs_get.TabStop = true;
            this.radioButton_Vneighs_get.Text = "get";
            // 
            // radioButton_Vneighs_nth
            // 
            this.radioButton_Vneighs_nth.AutoSize = true;
            this.radioButton_Vneighs_nth.Checked = true;
            this.radioButton_Vneighs_nth.Location = new System.Drawing.Point(8, 40);
            this.radioButton_Vneighs_nth.Name = "radioButton_Vneighs_nth";
            this.radioButton_Vneighs_nth.TabIndex = 1;
            this.radioButton_Vneighs_nth.TabStop = true;
            this.radioButton_Vneighs_nth.Text = "nth";
            // 
            // radioButton_Vneighs_free
            // 
            this.radioButton_Vneighs_free.AutoSize = true;
            this.radioButton_Vneighs_free.Location = new System.Drawing.Point(8, 62);
            this.radioButton_Vneighs_free.Name = "radioButton_Vneighs_free";
            this.radioButton_Vneighs_free.TabIndex = 2;
            this.radioButton_Vneighs_free.TabStop = true;
            this.radioButton_Vneighs_free.Text = "free";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.radioButton_Vedgs_get);
            this.groupBox11.Controls.Add(this.radioButton_Vedgs_nth);
            this.groupBox11.Controls.Add(this.radioButton_Vedgs_free);
            this.groupBox11.Location = new System.Drawing.Point(236, 20);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(108, 88);
            this.groupBox11.TabIndex = 2;
            this.groupBox11.Text = "V edges";
            // 
            // radioButton_Vedgs_get
            // 
            this.radioButton_Vedgs_get.AutoSize = true;
            this.radioButton_Vedgs_get.Location = new System.Drawing.Point(8, 18);
            this.radioButton_Vedgs_get.Name = "radioButton_Vedgs_get";
            this.radioButton_Vedgs_get.TabIndex = 0;
            this.radioButton_Vedgs_get.TabStop = true;
            this.radioButton_Vedgs_get.Text = "get";
            this.radioButton_Vedgs_get.CheckedChanged += new System.EventHandler(this.radioButton_Vedgs_get_CheckedChanged);
            // 
            // radioButton_Vedgs_nth
            // 
            this.radioButton_Vedgs_nth.AutoSize = true;
            this.radioButton_Vedgs_nth.Checked = true;
            this.radioButton_Vedgs_nth.Location = new System.Drawing.Point(8, 40);
            this.radioButton_Vedgs_nth.Name = "radioButton_Vedgs_nth";
            this.radioButton_Vedgs_nth.TabIndex = 1;
            this.radioButton_Vedgs_nth.TabStop = true;
            this.radioButton_Vedgs_nth.Text = "nth";
            // 
            // radioButton_Vedgs_free
            // 
            this.radioButton_Vedgs_free.AutoSize = true;
            this.radioButton_Vedgs_free.Location = new System.Drawing.Point(8, 62);
            this.radioButton_Vedgs_free.Name = "radioButton_Vedgs_free";
            this.radioButton_Vedgs_free.TabIndex = 2;
            this.radioButton_Vedgs_free.TabStop = true;
            this.radioButton_Vedgs_free.Text = "free";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.radioButton_Enodes_get);
            this.groupBox7.Controls.Add(this.radioButton_Enodes_nth);
            this.groupBox7.Controls.Add(this.radioButton_Enodes_free);
            this.groupBox7.Location = new System.Drawing.Point(350, 20);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(108, 88);
            this.groupBox7.TabIndex = 3;
            this.groupBox7.Text = "E nodes";
            // 
            // radioButton_Enodes_get
            // 
            this.radioButton_Enodes_get.AutoSize = true;
            this.radioButton_Enodes_get.Location = new System.Drawing.Point(8, 18);
            this.radioButton_Enodes_get.Name = "radioButton_Enodes_get";
            this.radioButton_Enodes_get.TabIndex = 0;
            this.radioButton_Enodes_get.TabStop = true;
            this.radioButton_Enodes_get.Text = "get";
            this.radioButton_Enodes_get.CheckedChanged += new System.EventHandler(this.radioButton_Enodes_get_CheckedChanged);
            // 
            // radioButton_Enodes_nth
            // 
            this.radioButton_Enodes_nth.AutoSize = true;
            this.radioButton_Enodes_nth.Checked = true;
            this.radioButton_Enodes_nth.Location = new System.Drawing.Point(8, 40);
            this.radioButton_Enodes_nth.Name = "radioButton_Enodes_nth";
            this.radioButton_Enodes_nth.TabIndex = 1;
            this.radioButton_Enodes_nth.TabStop = true;
            this.radioButton_Enodes_nth.Text = "nth";
            // 
            // radioButton_Enodes_free
            // 
            this.radioButton_Enodes_free.AutoSize = true;
            this.radioButton_Enodes_free.Location = new System.Drawing.Point(8, 62);
            this.radioButton_Enodes_free.Name = "radioButton_Enodes_free";
            this.radioButton_Enodes_free.TabIndex = 2;
            this.radioButton_Enodes_free.TabStop = true;
            this.radioButton_Enodes_free.Text = "free";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.radioButton_Efaces_get);
            this.groupBox8.Controls.Add(this.radioButton_Efaces_nth);
            this.groupBox8.Controls.Add(this.radioButton_Efaces_free);
            this.groupBox8.Location = new System.Drawing.Point(8, 114);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(108, 88);
            this.groupBox8.TabIndex = 4;
            this.groupBox8.Text = "E faces";
            // 
            // radioButton_Efaces_get
            // 
            this.radioButton_Efaces_get.AutoSize = true;
            this.radioButton_Efaces_get.Location = new System.Drawing.Point(8, 18);
            this.radioButton_Efaces_get.Name = "radioButton_Efaces_get";
            this.radioButton_Efaces_get.TabIndex = 0;
            this.radioButton_Efaces_get.TabStop = true;
            this.radioButton_Efaces_get.Text = "get";
            this.radioButton_Efaces_get.CheckedChanged += new System.EventHandler(this.radioButton_Efaces_get_CheckedChanged);
            // 
            // radioButton_Efaces_nth
            // 
            this.radioButton_Efaces_nth.AutoSize = true;
            this.radioButton_Efaces_nth.Checked = true;
            this.radioButton_Efaces_nth.Location = new System.Drawing.Point(8, 40);
            this.radioButton_Efaces_nth.Name = "radioButton_Efaces_nth";
            this.radioButton_Efaces_nth.TabIndex = 1;
            this.radioButton_Efaces_nth.TabStop = true;
            this.radioButton_Efaces_nth.Text = "nth";
            // 
            // radioButton_Efaces_free
            // 
            this.radioButton_Efaces_free.AutoSize = true;
            this.radioButton_Efaces_free.Location = new System.Drawing.Point(8, 62);
            this.radioButton_Efaces_free.Name = "radioButton_Efaces_free";
            this.radioButton_Efaces_free.TabIndex = 2;
            this.radioButton_Efaces_free.TabStop = true;
            this.radioButton_Efaces_free.Text = "free";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.radioButton_areaNs_get);
            this.groupBox12.Controls.Add(this.radioButton_areaNs_nth);
            this.groupBox12.Controls.Add(this.radioButton_areaNs_free);
            this.groupBox12.Location = new System.Drawing.Point(122, 114);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(108, 88);
            this.groupBox12.TabIndex = 5;
            this.groupBox12.Text = "F area normals";
            // 
            // radioButton_areaNs_get
            // 
            this.radioButton_areaNs_get.AutoSize = true;
            this.radioButton_areaNs_get.Location = new System.Drawing.Point(8, 18);
            this.radioButton_areaNs_get.Name = "radioButton_areaNs_get";
            this.radioButton_areaNs_get.TabIndex = 0;
            this.radioButton_areaNs_get.TabStop = true;
            this.radioButton_areaNs_get.Text = "get";
            // 
            // radioButton_areaNs_nth
            // 
            this.radioButton_areaNs_nth.AutoSize = true;
            this.radioButton_areaNs_nth.Checked = true;
            this.radioButton_areaNs_nth.Location = new System.Drawing.Point(8, 40);
            this.radioButton_areaNs_nth.Name = "radioButton_areaNs_nth";
            this.radioButton_areaNs_nth.TabIndex = 1;
            this.radioButton_areaNs_nth.TabStop = true;
            this.radioButton_areaNs_nth.Text = "nth";
            // 
            // radioButton_areaNs_free
            // 
            this.radioButton_areaNs_free.AutoSize = true;
            this.radioButton_areaNs_free.Location = new System.Drawing.Point(8, 62);
            this.radioButton_areaNs_free.Name = "radioButton_areaNs_free";
            this.radioButton_areaNs_free.TabIndex = 2;
            this.radioButton_areaNs_free.TabStop = true;
            this.radioButton_areaNs_free.Text = "free";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.radioButton_sVabs_get);
            this.groupBox13.Controls.Add(this.radioButton_sVabs_nth);
            this.groupBox13.Controls.Add(this.radioButton_sVabs_free);
            this.groupBox13.Location = new System.Drawing.Point(236, 114);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(108, 88);
            this.groupBox13.TabIndex = 6;
            this.groupBox13.Text = "F Kp's";
            // 
            // radioButton_sVabs_get
            // 
            this.radioButton_sVabs_get.AutoSize = true;
            this.radioButton_sVabs_get.Location = new System.Drawing.Point(8, 18);
            this.radioButton_sVabs_get.Name = "radioButton_sVabs_get";
            this.radioButton_sVabs_get.TabIndex = 0;
            this.radioButton_sVabs_get.TabStop = true;
            this.radioButton_sVabs_get.Text = "get";
            this.radioButton_sVabs_get.CheckedChanged += new System.EventHandler(this.radioButton_sVabs_get_CheckedChanged);
            // 
            // radioButton_sVabs_nth
            // 
            this.radioButton_sVabs_nth.AutoSize = true;
            this.radioButton_sVabs_nth.Checked = true;
            this.radioButton_sVabs_nth.Location = new System.Drawing.Point(8, 40);
            this.radioButton_sVabs_nth.Name = "radioButton_sVabs_nth";
            this.radioButton_sVabs_nth.TabIndex = 1;
            this.radioButton_sVabs_nth.TabStop = true;
            this.radioButton_sVabs_nth.Text = "nth";
            // 
            // radioButton_sVabs_free
            // 
            this.radioButton_sVabs_free.AutoSize = true;
            this.radioButton_sVabs_free.Location = new System.Drawing.Point(8, 62);
            this.radioButton_sVabs_free.Name = "radioButton_sVabs_free";
            this.radioButton_sVabs_free.TabIndex = 2;
            this.radioButton_sVabs_free.TabStop = true;
            this.radioButton_sVabs_free.Text = "free";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.radioButton_GridData1_get);
            this.groupBox14.Controls.Add(this.radioButton_GridData1_nth);
            this.groupBox14.Controls.Add(this.radioButton_GridData1_free);
            this.groupBox14.Location = new System.Drawing.Point(350, 114);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(108, 88);
            this.groupBox14.TabIndex = 7;
            this.groupBox14.Text = "grid 1";
            // 
            // radioButton_GridData1_get
            // 
            this.radioButton_GridData1_get.AutoSize = true;
            this.radioButton_GridData1_get.Location = new System.Drawing.Point(8, 18);
            this.radioButton_GridData1_get.Name = "radioButton_GridData1_get";
            this.radioButton_GridData1_get.TabIndex = 0;
            this.radioButton_GridData1_get.TabStop = true;
            this.radioButton_GridData1_get.Text = "get";
            // 
            // radioButton_GridData1_nth
            // 
            this.radioButton_GridData1_nth.AutoSize = true;
            this.radioButton_GridData1_nth.Checked = true;
            this.radioButton_GridData1_nth.Location = new System.Drawing.Point(8, 40);
            this.radioButton_GridData1_nth.Name = "radioButton_GridData1_nth";
            this.radioButton_GridData1_nth.TabIndex = 1;
            this.radioButton_GridData1_nth.TabStop = true;
            this.radioButton_GridData1_nth.Text = "nth";
            // 
            // radioButton_GridData1_free
            // 
            this.radioButton_GridData1_free.AutoSize = true;
            this.radioButton_GridData1_free.Location = new System.Drawing.Point(8, 62);
            this.radioButton_GridData1_free.Name = "radioButton_GridData1_free";
            this.radioButton_GridData1_free.TabIndex = 2;
            this.radioButton_GridData1_free.TabStop = true;
            this.radioButton_GridData1_free.Text = "free";
            // 
            // button_dataFNG_unselectAll
            // 
            this.button_dataFNG_unselectAll.Location = new System.Drawing.Point(8, 212);
            this.button_dataFNG_unselectAll.Name = "button_dataFNG_unselectAll";
            this.button_dataFNG_unselectAll.Size = new System.Drawing.Size(100, 25);
            this.button_dataFNG_unselectAll.TabIndex = 8;
            this.button_dataFNG_unselectAll.Text = "all: nth";
            this.button_dataFNG_unselectAll.Click += new System.EventHandler(this.button_dataFNG_unselectAll_Click);
            // 
            // button_reconstructGM
            // 
            this.button_reconstructGM.Location = new System.Drawing.Point(116, 212);
            this.button_reconstructGM.Name = "button_reconstructGM";
            this.button_reconstructGM.Size = new System.Drawing.Size(110, 25);
            this.button_reconstructGM.TabIndex = 9;
            this.button_reconstructGM.Text = "reconstruct";
            this.button_reconstructGM.Click += new System.EventHandler(this.button_reconstructGM_Click);
            // 
            // checkBox_autoReconGM
            // 
            this.checkBox_autoReconGM.AutoSize = true;
            this.checkBox_autoReconGM.Location = new System.Drawing.Point(236, 216);
            this.checkBox_autoReconGM.Name = "checkBox_autoReconGM";
            this.checkBox_autoReconGM.TabIndex = 10;
            this.checkBox_autoReconGM.Text = "auto-reconstruct (scan/load)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 246);
            this.label9.Name = "label9";
            this.label9.TabIndex = 11;
            this.label9.Text = "get = build, free = release, nth = no change";
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.label24);
            this.groupBox15.Controls.Add(this.textBox_Grid1n);
            this.groupBox15.Controls.Add(this.checkBox_Grid1n);
            this.groupBox15.Location = new System.Drawing.Point(484, 6);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(250, 80);
            this.groupBox15.TabIndex = 1;
            this.groupBox15.Text = "grid 1 (surface grid)";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(8, 24);
            this.label24.Name = "label24";
            this.label24.TabIndex = 0;
            this.label24.Text = "cells:";
            // 
            // textBox_Grid1n
            // 
            this.textBox_Grid1n.Location = new System.Drawing.Point(60, 21);
            this.textBox_Grid1n.Name = "textBox_Grid1n";
            this.textBox_Grid1n.Size = new System.Drawing.Size(60, 20);
            this.textBox_Grid1n.TabIndex = 1;
            this.textBox_Grid1n.Text = "20";
            // 
            // checkBox_Grid1n
            // 
            this.checkBox_Grid1n.AutoSize = true;
            this.checkBox_Grid1n.Location = new System.Drawing.Point(8, 52);
            this.checkBox_Grid1n.Name = "checkBox_Grid1n";
            this.checkBox_Grid1n.TabIndex = 2;
            this.checkBox_Grid1n.Text = "count along the shortest side";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBox_fixRVE);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.textBox_fixRVEtol);
            this.groupBox2.Location = new System.Drawing.Point(484, 92);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(250, 80);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.Text = "fix RVE";
            // 
            // checkBox_fixRVE
            // 
            this.checkBox_fixRVE.AutoSize = true;
            this.checkBox_fixRVE.Location = new System.Drawing.Point(8, 22);
            this.checkBox_fixRVE.Name = "checkBox_fixRVE";
            this.checkBox_fixRVE.TabIndex = 0;
            this.checkBox_fixRVE.Text = "hold RVE boundary vertices";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 52);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "tol:";
            // 
            // textBox_fixRVEtol
            // 
            this.textBox_fixRVEtol.Location = new System.Drawing.Point(60, 49);
            this.textBox_fixRVEtol.Name = "textBox_fixRVEtol";
            this.textBox_fixRVEtol.Size = new System.Drawing.Size(80, 20);
            this.textBox_fixRVEtol.TabIndex = 2;
            this.textBox_fixRVEtol.Text = "1e-9";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.groupBox3);
            this.tabPage6.Controls.Add(this.groupBox16);
            this.tabPage6.AutoScroll = true;
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(738, 533);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.TabIndex = 2;
            this.tabPage6.Text = "smooth";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.textBox_smoothN);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.textBox_smooth_kBP);
            this.groupBox3.Controls.Add(this.checkBox_smooth_lAuto);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.textBox_smooth_lambda);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.textBox_smooth_skipD);
            this.groupBox3.Controls.Add(this.groupBox20);
            this.groupBox3.Controls.Add(this.button_smooth_do);
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(360, 200);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.Text = "smooth";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 24);
            this.label4.Name = "label4";
            this.label4.TabIndex = 0;
            this.label4.Text = "iterations:";
            // 
            // textBox_smoothN
            // 
            this.textBox_smoothN.Location = new System.Drawing.Point(110, 21);
            this.textBox_smoothN.Name = "textBox_smoothN";
            this.textBox_smoothN.Size = new System.Drawing.Size(80, 20);
            this.textBox_smoothN.TabIndex = 1;
            this.textBox_smoothN.Text = "10";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 50);
            this.label5.Name = "label5";
            this.label5.TabIndex = 2;
            this.label5.Text = "k_BP:";
            // 
            // textBox_smooth_kBP
            // 
            this.textBox_smooth_kBP.Location = new System.Drawing.Point(110, 47);
            this.textBox_smooth_kBP.Name = "textBox_smooth_kBP";
            this.textBox_smooth_kBP.Size = new System.Drawing.Size(80, 20);
            this.textBox_smooth_kBP.TabIndex = 3;
            this.textBox_smooth_kBP.Text = "0.1";
            this.textBox_smooth_kBP.TextChanged += new System.EventHandler(this.textBox_smooth_kBP_TextChanged);
            // 
            // checkBox_smooth_lAuto
            // 
            this.checkBox_smooth_lAuto.AutoSize = true;
            this.checkBox_smooth_lAuto.Checked = true;
            this.checkBox_smooth_lAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_smooth_lAuto.Location = new System.Drawing.Point(8, 74);
            this.checkBox_smooth_lAuto.Name = "checkBox_smooth_lAuto";
            this.checkBox_smooth_lAuto.TabIndex = 4;
            this.checkBox_smooth_lAuto.Text = "lambda auto";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 100);
            this.label3.Name = "label3";
            this.label3.TabIndex = 5;
            this.label3.Text = "lambda:";
            // 
            // textBox_smooth_lambda
            // 
            this.textBox_smooth_lambda.Location = new System.Drawing.Point(110, 97);
            this.textBox_smooth_lambda.Name = "textBox_smooth_lambda";
            this.textBox_smooth_lambda.Size = new System.Drawing.Size(80, 20);
            this.textBox_smooth_lambda.TabIndex = 6;
            this.textBox_smooth_lambda.Text = "0.6";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 126);
            this.label7.Name = "label7";
            this.label7.TabIndex = 7;
            this.label7.Text = "skip dist.:";
            // 
            // textBox_smooth_skipD
            // 
            this.textBox_smooth_skipD.Location = new System.Drawing.Point(110, 123);
            this.textBox_smooth_skipD.Name = "textBox_smooth_skipD";
            this.textBox_smooth_skipD.Size = new System.Drawing.Size(80, 20);
            this.textBox_smooth_skipD.TabIndex = 8;
            this.textBox_smooth_skipD.Text = "0";
            this.textBox_smooth_skipD.TextChanged += new System.EventHandler(this.textBox_smooth_skipD_TextChanged);
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.radioButton_Smooth_rAll);
            this.groupBox20.Controls.Add(this.radioButton_Smooth_r3pOnly);
            this.groupBox20.Controls.Add(this.radioButton_Smooth_r2Only);
            this.groupBox20.Location = new System.Drawing.Point(206, 16);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(145, 95);
            this.groupBox20.TabIndex = 9;
            this.groupBox20.Text = "vertices";
            // 
            // radioButton_Smooth_rAll
            // 
            this.radioButton_Smooth_rAll.AutoSize = true;
            this.radioButton_Smooth_rAll.Checked = true;
            this.radioButton_Smooth_rAll.Location = new System.Drawing.Point(8, 18);
            this.radioButton_Smooth_rAll.Name = "radioButton_Smooth_rAll";
            this.radioButton_Smooth_rAll.TabIndex = 0;
            this.radioButton_Smooth_rAll.TabStop = true;
            this.radioButton_Smooth_rAll.Text = "all";
            // 
            // radioButton_Smooth_r3pOnly
            // 
            this.radioButton_Smooth_r3pOnly.AutoSize = true;
            this.radioButton_Smooth_r3pOnly.Location = new System.Drawing.Point(8, 42);
            this.radioButton_Smooth_r3pOnly.Name = "radioButton_Smooth_r3pOnly";
            this.radioButton_Smooth_r3pOnly.TabIndex = 1;
            this.radioButton_Smooth_r3pOnly.TabStop = true;
            this.radioButton_Smooth_r3pOnly.Text = "3+ regions only";
            // 
            // radioButton_Smooth_r2Only
            // 
            this.radioButton_Smooth_r2Only.AutoSize = true;
            this.radioButton_Smooth_r2Only.Location = new System.Drawing.Point(8, 66);
            this.radioButton_Smooth_r2Only.Name = "radioButton_Smooth_r2Only";
            this.radioButton_Smooth_r2Only.TabIndex = 2;
            this.radioButton_Smooth_r2Only.TabStop = true;
            this.radioButton_Smooth_r2Only.Text = "2 regions only";
            // 
            // button_smooth_do
            // 
            this.button_smooth_do.Location = new System.Drawing.Point(8, 160);
            this.button_smooth_do.Name = "button_smooth_do";
            this.button_smooth_do.Size = new System.Drawing.Size(110, 25);
            this.button_smooth_do.TabIndex = 10;
            this.button_smooth_do.Text = "smooth";
            this.button_smooth_do.Click += new System.EventHandler(this.button_smooth_do_Click);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.label11);
            this.groupBox16.Controls.Add(this.textBox_SE_eLmax);
            this.groupBox16.Controls.Add(this.label12);
            this.groupBox16.Controls.Add(this.textBox_SE_fac);
            this.groupBox16.Controls.Add(this.label13);
            this.groupBox16.Controls.Add(this.textBox_SE_n);
            this.groupBox16.Controls.Add(this.button_stretchShortEdges);
            this.groupBox16.Location = new System.Drawing.Point(372, 6);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(300, 160);
            this.groupBox16.TabIndex = 1;
            this.groupBox16.Text = "stretch short edges";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 24);
            this.label11.Name = "label11";
            this.label11.TabIndex = 0;
            this.label11.Text = "eL max (rel.):";
            // 
            // textBox_SE_eLmax
            // 
            this.textBox_SE_eLmax.Location = new System.Drawing.Point(120, 21);
            this.textBox_SE_eLmax.Name = "textBox_SE_eLmax";
            this.textBox_SE_eLmax.Size = new System.Drawing.Size(80, 20);
            this.textBox_SE_eLmax.TabIndex = 1;
            this.textBox_SE_eLmax.Text = "0.3";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 50);
            this.label12.Name = "label12";
            this.label12.TabIndex = 2;
            this.label12.Text = "factor:";
            // 
            // textBox_SE_fac
            // 
            this.textBox_SE_fac.Location = new System.Drawing.Point(120, 47);
            this.textBox_SE_fac.Name = "textBox_SE_fac";
            this.textBox_SE_fac.Size = new System.Drawing.Size(80, 20);
            this.textBox_SE_fac.TabIndex = 3;
            this.textBox_SE_fac.Text = "1.5";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 76);
            this.label13.Name = "label13";
            this.label13.TabIndex = 4;
            this.label13.Text = "passes:";
            // 
            // textBox_SE_n
            // 
            this.textBox_SE_n.Location = new System.Drawing.Point(120, 73);
            this.textBox_SE_n.Name = "textBox_SE_n";
            this.textBox_SE_n.Size = new System.Drawing.Size(80, 20);
            this.textBox_SE_n.TabIndex = 5;
            this.textBox_SE_n.Text = "1";
            // 
            // button_stretchShortEdges
            // 
            this.button_stretchShortEdges.Location = new System.Drawing.Point(8, 110);
            this.button_stretchShortEdges.Name = "button_stretchShortEdges";
            this.button_stretchShortEdges.Size = new System.Drawing.Size(150, 25);
            this.button_stretchShortEdges.TabIndex = 6;
            this.button_stretchShortEdges.Text = "stretch short edges";
            this.button_stretchShortEdges.Click += new System.EventHandler(this.button_stretchShortEdges_Click);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.groupBox17);
            this.tabPage7.Controls.Add(this.groupBox18);
            this.tabPage7.Controls.Add(this.groupBox23);
            this.tabPage7.Controls.Add(this.groupBox19);
            this.tabPage7.Controls.Add(this.groupBox22);
            this.tabPage7.AutoScroll = true;
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(738, 533);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.TabIndex = 3;
            this.tabPage7.Text = "simplify";
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.checkBox_Simp_eR3pOnly);
            this.groupBox17.Controls.Add(this.checkBox_Simp_noEr3p);
            this.groupBox17.Controls.Add(this.checkBox_Simp_badFsEH);
            this.groupBox17.Controls.Add(this.checkBox_Simp_useCosts);
            this.groupBox17.Controls.Add(this.checkBox_Simp_inverseSort);
            this.groupBox17.Location = new System.Drawing.Point(6, 6);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(240, 140);
            this.groupBox17.TabIndex = 0;
            this.groupBox17.Text = "edge heap";
            // 
            // checkBox_Simp_eR3pOnly
            // 
            this.checkBox_Simp_eR3pOnly.AutoSize = true;
            this.checkBox_Simp_eR3pOnly.Location = new System.Drawing.Point(8, 20);
            this.checkBox_Simp_eR3pOnly.Name = "checkBox_Simp_eR3pOnly";
            this.checkBox_Simp_eR3pOnly.TabIndex = 0;
            this.checkBox_Simp_eR3pOnly.Text = "edges at 3+ regions only";
            this.checkBox_Simp_eR3pOnly.CheckedChanged += new System.EventHandler(this.checkBox_Simp_eR3pOnly_CheckedChanged);
            // 
            // checkBox_Simp_noEr3p
            // 
            this.checkBox_Simp_noEr3p.AutoSize = true;
            this.checkBox_Simp_noEr3p.Location = new System.Drawing.Point(8, 42);
            this.checkBox_Simp_noEr3p.Name = "checkBox_Simp_noEr3p";
            this.checkBox_Simp_noEr3p.TabIndex = 1;
            this.checkBox_Simp_noEr3p.Text = "no edges at 3+ regions";
            this.checkBox_Simp_noEr3p.CheckedChanged += new System.EventHandler(this.checkBox_Simp_noEr3p_CheckedChanged);
            // 
            // checkBox_Simp_badFsEH
            // 
            this.checkBox_Simp_badFsEH.AutoSize = true;
            this.checkBox_Simp_badFsEH.Location = new System.Drawing.Point(8, 64);
            this.checkBox_Simp_badFsEH.Name = "checkBox_Simp_badFsEH";
            this.checkBox_Simp_badFsEH.TabIndex = 2;
            this.checkBox_Simp_badFsEH.Text = "edges of bad faces only";
            // 
            // checkBox_Simp_useCosts
            // 
            this.checkBox_Simp_useCosts.AutoSize = true;
            this.checkBox_Simp_useCosts.Location = new System.Drawing.Point(8, 86);
            this.checkBox_Simp_useCosts.Name = "checkBox_Simp_useCosts";
            this.checkBox_Simp_useCosts.TabIndex = 3;
            this.checkBox_Simp_useCosts.Text = "use costs (quadrics)";
            this.checkBox_Simp_useCosts.CheckedChanged += new System.EventHandler(this.checkBox_Simp_useCosts_CheckedChanged);
            // 
            // checkBox_Simp_inverseSort
            // 
            this.checkBox_Simp_inverseSort.AutoSize = true;
            this.checkBox_Simp_inverseSort.Location = new System.Drawing.Point(8, 108);
            this.checkBox_Simp_inverseSort.Name = "checkBox_Simp_inverseSort";
            this.checkBox_Simp_inverseSort.TabIndex = 4;
            this.checkBox_Simp_inverseSort.Text = "inverse sort";
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.checkBox_Simp_fixR4p);
            this.groupBox18.Controls.Add(this.checkBox_Simp_FPr3p);
            this.groupBox18.Controls.Add(this.checkbox_Simp_FPr2);
            this.groupBox18.Controls.Add(this.checkBox_Simp_FPr2Flat);
            this.groupBox18.Controls.Add(this.textBox_Simp_FP_flatTol);
            this.groupBox18.Controls.Add(this.checkBox_Simp_r0cost);
            this.groupBox18.Location = new System.Drawing.Point(6, 152);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(240, 140);
            this.groupBox18.TabIndex = 1;
            this.groupBox18.Text = "new position";
            // 
            // checkBox_Simp_fixR4p
            // 
            this.checkBox_Simp_fixR4p.AutoSize = true;
            this.checkBox_Simp_fixR4p.Location = new System.Drawing.Point(8, 20);
            this.checkBox_Simp_fixR4p.Name = "checkBox_Simp_fixR4p";
            this.checkBox_Simp_fixR4p.TabIndex = 0;
            this.checkBox_Simp_fixR4p.Text = "keep corners (4+ regions)";
            // 
            // checkBox_Simp_FPr3p
            // 
            this.checkBox_Simp_FPr3p.AutoSize = true;
            this.checkBox_Simp_FPr3p.Location = new System.Drawing.Point(8, 42);
            this.checkBox_Simp_FPr3p.Name = "checkBox_Simp_FPr3p";
            this.checkBox_Simp_FPr3p.TabIndex = 1;
            this.checkBox_Simp_FPr3p.Text = "focal point at 3+ regions";
            this.checkBox_Simp_FPr3p.CheckedChanged += new System.EventHandler(this.checkbox_Simp_FPr2_CheckedChanged);
            // 
            // checkbox_Simp_FPr2
            // 
            this.checkbox_Simp_FPr2.AutoSize = true;
            this.checkbox_Simp_FPr2.Location = new System.Drawing.Point(8, 64);
            this.checkbox_Simp_FPr2.Name = "checkbox_Simp_FPr2";
            this.checkbox_Simp_FPr2.TabIndex = 2;
            this.checkbox_Simp_FPr2.Text = "focal point at 2 regions";
            this.checkbox_Simp_FPr2.CheckedChanged += new System.EventHandler(this.checkbox_Simp_FPr2_CheckedChanged);
            // 
            // checkBox_Simp_FPr2Flat
            // 
            this.checkBox_Simp_FPr2Flat.AutoSize = true;
            this.checkBox_Simp_FPr2Flat.Enabled = false;
            this.checkBox_Simp_FPr2Flat.Location = new System.Drawing.Point(8, 86);
            this.checkBox_Simp_FPr2Flat.Name = "checkBox_Simp_FPr2Flat";
            this.checkBox_Simp_FPr2Flat.TabIndex = 3;
            this.checkBox_Simp_FPr2Flat.Text = "only if flat, tol:";
            this.checkBox_Simp_FPr2Flat.CheckedChanged += new System.EventHandler(this.checkBox_Simp_FPr2Flat_CheckedChanged);
            // 
            // textBox_Simp_FP_flatTol
            // 
            this.textBox_Simp_FP_flatTol.Enabled = false;
            this.textBox_Simp_FP_flatTol.Location = new System.Drawing.Point(150, 84);
            this.textBox_Simp_FP_flatTol.Name = "textBox_Simp_FP_flatTol";
            this.textBox_Simp_FP_flatTol.Size = new System.Drawing.Size(80, 20);
            this.textBox_Simp_FP_flatTol.TabIndex = 4;
            this.textBox_Simp_FP_flatTol.Text = "1e-3";
            // 
            // checkBox_Simp_r0cost
            // 
            this.checkBox_Simp_r0cost.AutoSize = true;
            this.checkBox_Simp_r0cost.Enabled = false;
            this.checkBox_Simp_r0cost.Location = new System.Drawing.Point(8, 108);
            this.checkBox_Simp_r0cost.Name = "checkBox_Simp_r0cost";
            this.checkBox_Simp_r0cost.TabIndex = 5;
            this.checkBox_Simp_r0cost.Text = "no focal point at null regions";
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.button_Simp_builtHeap);
            this.groupBox23.Controls.Add(this.button_Simp_freeHeap);
            this.groupBox23.Controls.Add(this.button_Simp_contractHeap);
            this.groupBox23.Controls.Add(this.label22);
            this.groupBox23.Controls.Add(this.textBox_Simp_sRuns);
            this.groupBox23.Location = new System.Drawing.Point(6, 298);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(240, 110);
            this.groupBox23.TabIndex = 2;
            this.groupBox23.Text = "run";
            // 
            // button_Simp_builtHeap
            // 
            this.button_Simp_builtHeap.Location = new System.Drawing.Point(8, 18);
            this.button_Simp_builtHeap.Name = "button_Simp_builtHeap";
            this.button_Simp_builtHeap.Size = new System.Drawing.Size(140, 25);
            this.button_Simp_builtHeap.TabIndex = 0;
            this.button_Simp_builtHeap.Text = "build edge heap";
            this.button_Simp_builtHeap.Click += new System.EventHandler(this.button_Simp_builtHeap_Click);
            // 
            // button_Simp_freeHeap
            // 
            this.button_Simp_freeHeap.Location = new System.Drawing.Point(8, 46);
            this.button_Simp_freeHeap.Name = "button_Simp_freeHeap";
            this.button_Simp_freeHeap.Size = new System.Drawing.Size(140, 25);
            this.button_Simp_freeHeap.TabIndex = 1;
            this.button_Simp_freeHeap.Text = "free edge heap";
            this.button_Simp_freeHeap.Click += new System.EventHandler(this.button_Simp_freeHeap_Click);
            // 
            // button_Simp_contractHeap
            // 
            this.button_Simp_contractHeap.Location = new System.Drawing.Point(8, 74);
            this.button_Simp_contractHeap.Name = "button_Simp_contractHeap";
            this.button_Simp_contractHeap.Size = new System.Drawing.Size(140, 25);
            this.button_Simp_contractHeap.TabIndex = 2;
            this.button_Simp_contractHeap.Text = "contract edge heap";
            this.button_Simp_contractHeap.Click += new System.EventHandler(this.button_Simp_contractHeap_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(154, 80);
            this.label22.Name = "label22";
            this.label22.TabIndex = 3;
            this.label22.Text = "runs:";
            // 
            // textBox_Simp_sRuns
            // 
            this.textBox_Simp_sRuns.Location = new System.Drawing.Point(190, 77);
            this.textBox_Simp_sRuns.Name = "textBox_Simp_sRuns";
            this.textBox_Simp_sRuns.Size = new System.Drawing.Size(40, 20);
            this.textBox_Simp_sRuns.TabIndex = 4;
            this.textBox_Simp_sRuns.Text = "1";
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.label14);
            this.groupBox19.Controls.Add(this.textBox_Simp_FAmax);
            this.groupBox19.Controls.Add(this.label_sT_FAmin);
            this.groupBox19.Controls.Add(this.textBox_Simp_FAmin);
            this.groupBox19.Controls.Add(this.label15);
            this.groupBox19.Controls.Add(this.textBox_Simp_foldingNumMin);
            this.groupBox19.Controls.Add(this.label16);
            this.groupBox19.Controls.Add(this.textBox_Simp_FQmin);
            this.groupBox19.Controls.Add(this.label17);
            this.groupBox19.Controls.Add(this.textBox_Simp_lminlmedMin);
            this.groupBox19.Controls.Add(this.label18);
            this.groupBox19.Controls.Add(this.textBox_Simp_lmed2Amax);
            this.groupBox19.Controls.Add(this.label19);
            this.groupBox19.Controls.Add(this.textBox_Simp_VsEsMax);
            this.groupBox19.Controls.Add(this.label20);
            this.groupBox19.Controls.Add(this.textBox_Simp_eLr3pMax);
            this.groupBox19.Controls.Add(this.label27);
            this.groupBox19.Controls.Add(this.textBox_Simp_eLr4Max);
            this.groupBox19.Controls.Add(this.label26);
            this.groupBox19.Controls.Add(this.textBox_Simp_eLfac);
            this.groupBox19.Controls.Add(this.panel_Simp_costs);
            this.groupBox19.Location = new System.Drawing.Point(252, 6);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(300, 345);
            this.groupBox19.TabIndex = 3;
            this.groupBox19.Text = "tests";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 23);
            this.label14.Name = "label14";
            this.label14.TabIndex = 0;
            this.label14.Text = "face area max:";
            // 
            // textBox_Simp_FAmax
            // 
            this.textBox_Simp_FAmax.Location = new System.Drawing.Point(190, 20);
            this.textBox_Simp_FAmax.Name = "textBox_Simp_FAmax";
            this.textBox_Simp_FAmax.Size = new System.Drawing.Size(100, 20);
            this.textBox_Simp_FAmax.TabIndex = 1;
            this.textBox_Simp_FAmax.Text = "1e99";
            this.textBox_Simp_FAmax.TextChanged += new System.EventHandler(this.textBox_Simp_FAmax_TextChanged);
            // 
            // label_sT_FAmin
            // 
            this.label_sT_FAmin.AutoSize = true;
            this.label_sT_FAmin.Location = new System.Drawing.Point(8, 49);
            this.label_sT_FAmin.Name = "label_sT_FAmin";
            this.label_sT_FAmin.TabIndex = 2;
            this.label_sT_FAmin.Text = "face area min:";
            // 
            // textBox_Simp_FAmin
            // 
            this.textBox_Simp_FAmin.Location = new System.Drawing.Point(190, 46);
            this.textBox_Simp_FAmin.Name = "textBox_Simp_FAmin";
            this.textBox_Simp_FAmin.Size = new System.Drawing.Size(100, 20);
            this.textBox_Simp_FAmin.TabIndex = 3;
            this.textBox_Simp_FAmin.Text = "0";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 75);
            this.label15.Name = "label15";
            this.label15.TabIndex = 4;
            this.label15.Text = "folding number min:";
            // 
            // textBox_Simp_foldingNumMin
            // 
            this.textBox_Simp_foldingNumMin.Location = new System.Drawing.Point(190, 72);
            this.textBox_Simp_foldingNumMin.Name = "textBox_Simp_foldingNumMin";
            this.textBox_Simp_foldingNumMin.Size = new System.Drawing.Size(100, 20);
            this.textBox_Simp_foldingNumMin.TabIndex = 5;
            this.textBox_Simp_foldingNumMin.Text = "0.2";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 101);
            this.label16.Name = "label16";
            this.label16.TabIndex = 6;
            this.label16.Text = "face quality min:";
            // 
            // textBox_Simp_FQmin
            // 
            this.textBox_Simp_FQmin.Location = new System.Drawing.Point(190, 98);
            this.textBox_Simp_FQmin.Name = "textBox_Simp_FQmin";
            this.textBox_Simp_FQmin.Size = new System.Drawing.Size(100, 20);
            this.textBox_Simp_FQmin.TabIndex = 7;
            this.textBox_Simp_FQmin.Text = "0.1";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 127);
            this.label17.Name = "label17";
            this.label17.TabIndex = 8;
            this.label17.Text = "l_min / l_med min:";
            // 
            // textBox_Simp_lminlmedMin
            // 
            this.textBox_Simp_lminlmedMin.Location = new System.Drawing.Point(190, 124);
            this.textBox_Simp_lminlmedMin.Name = "textBox_Simp_lminlmedMin";
            this.textBox_Simp_lminlmedMin.Size = new System.Drawing.Size(100, 20);
            this.textBox_Simp_lminlmedMin.TabIndex = 9;
            this.textBox_Simp_lminlmedMin.Text = "0.1";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 153);
            this.label18.Name = "label18";
            this.label18.TabIndex = 10;
            this.label18.Text = "l_med^2 / area max:";
            // 
            // textBox_Simp_lmed2Amax
            // 
            this.textBox_Simp_lmed2Amax.Location = new System.Drawing.Point(190, 150);
            this.textBox_Simp_lmed2Amax.Name = "textBox_Simp_lmed2Amax";
            this.textBox_Simp_lmed2Amax.Size = new System.Drawing.Size(100, 20);
            this.textBox_Simp_lmed2Amax.TabIndex = 11;
            this.textBox_Simp_lmed2Amax.Text = "20";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(8, 179);
            this.label19.Name = "label19";
            this.label19.TabIndex = 12;
            this.label19.Text = "edges per vertex max:";
            // 
            // textBox_Simp_VsEsMax
            // 
            this.textBox_Simp_VsEsMax.Location = new System.Drawing.Point(190, 176);
            this.textBox_Simp_VsEsMax.Name = "textBox_Simp_VsEsMax";
            this.textBox_Simp_VsEsMax.Size = new System.Drawing.Size(100, 20);
            this.textBox_Simp_VsEsMax.TabIndex = 13;
            this.textBox_Simp_VsEsMax.Text = "12";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 205);
            this.label20.Name = "label20";
            this.label20.TabIndex = 14;
            this.label20.Text = "eL max at 3+ regions:";
            // 
            // textBox_Simp_eLr3pMax
            // 
            this.textBox_Simp_eLr3pMax.Location = new System.Drawing.Point(190, 202);
            this.textBox_Simp_eLr3pMax.Name = "textBox_Simp_eLr3pMax";
            this.textBox_Simp_eLr3pMax.Size = new System.Drawing.Size(100, 20);
            this.textBox_Simp_eLr3pMax.TabIndex = 15;
            this.textBox_Simp_eLr3pMax.Text = "1e99";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(8, 231);
            this.label27.Name = "label27";
            this.label27.TabIndex = 16;
            this.label27.Text = "eL max at 4+ regions:";
            // 
            // textBox_Simp_eLr4Max
            // 
            this.textBox_Simp_eLr4Max.Location = new System.Drawing.Point(190, 228);
            this.textBox_Simp_eLr4Max.Name = "textBox_Simp_eLr4Max";
            this.textBox_Simp_eLr4Max.Size = new System.Drawing.Size(100, 20);
            this.textBox_Simp_eLr4Max.TabIndex = 17;
            this.textBox_Simp_eLr4Max.Text = "1e99";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(8, 257);
            this.label26.Name = "label26";
            this.label26.TabIndex = 18;
            this.label26.Text = "eL max factor:";
            // 
            // textBox_Simp_eLfac
            // 
            this.textBox_Simp_eLfac.Location = new System.Drawing.Point(190, 254);
            this.textBox_Simp_eLfac.Name = "textBox_Simp_eLfac";
            this.textBox_Simp_eLfac.Size = new System.Drawing.Size(100, 20);
            this.textBox_Simp_eLfac.TabIndex = 19;
            this.textBox_Simp_eLfac.Text = "5";
            // 
            // panel_Simp_costs
            // 
            this.panel_Simp_costs.Controls.Add(this.label21);
            this.panel_Simp_costs.Controls.Add(this.textBox_Simp_errmax);
            this.panel_Simp_costs.Controls.Add(this.checkBox_Simp_sepCostsPores);
            this.panel_Simp_costs.Controls.Add(this.textBox_Simp_errmaxPores);
            this.panel_Simp_costs.Location = new System.Drawing.Point(4, 280);
            this.panel_Simp_costs.Name = "panel_Simp_costs";
            this.panel_Simp_costs.Size = new System.Drawing.Size(292, 58);
            this.panel_Simp_costs.TabIndex = 20;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(4, 7);
            this.label21.Name = "label21";
            this.label21.TabIndex = 0;
            this.label21.Text = "cost (error) max:";
            // 
            // textBox_Simp_errmax
            // 
            this.textBox_Simp_errmax.Location = new System.Drawing.Point(186, 4);
            this.textBox_Simp_errmax.Name = "textBox_Simp_errmax";
            this.textBox_Simp_errmax.Size = new System.Drawing.Size(100, 20);
            this.textBox_Simp_errmax.TabIndex = 1;
            this.textBox_Simp_errmax.Text = "1e99";
            // 
            // checkBox_Simp_sepCostsPores
            // 
            this.checkBox_Simp_sepCostsPores.AutoSize = true;
            this.checkBox_Simp_sepCostsPores.Location = new System.Drawing.Point(4, 32);
            this.checkBox_Simp_sepCostsPores.Name = "checkBox_Simp_sepCostsPores";
            this.checkBox_Simp_sepCostsPores.TabIndex = 2;
            this.checkBox_Simp_sepCostsPores.Text = "separate max for pores:";
            this.checkBox_Simp_sepCostsPores.CheckedChanged += new System.EventHandler(this.checkBox_Simp_sepCostsPores_CheckedChanged);
            // 
            // textBox_Simp_errmaxPores
            // 
            this.textBox_Simp_errmaxPores.Enabled = false;
            this.textBox_Simp_errmaxPores.Location = new System.Drawing.Point(186, 30);
            this.textBox_Simp_errmaxPores.Name = "textBox_Simp_errmaxPores";
            this.textBox_Simp_errmaxPores.Size = new System.Drawing.Size(100, 20);
            this.textBox_Simp_errmaxPores.TabIndex = 3;
            this.textBox_Simp_errmaxPores.Text = "1e99";
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.checkBox_Simp_PC);
            this.groupBox22.Controls.Add(this.label23);
            this.groupBox22.Controls.Add(this.textBox_Simp_PCdMin);
            this.groupBox22.Controls.Add(this.label25);
            this.groupBox22.Controls.Add(this.textBox_Simp_PCfac);
            this.groupBox22.Controls.Add(this.checkBox_Simp_IntersectionT);
            this.groupBox22.Location = new System.Drawing.Point(558, 6);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(176, 130);
            this.groupBox22.TabIndex = 4;
            this.groupBox22.Text = "pinch-close / intersect";
            // 
            // checkBox_Simp_PC
            // 
            this.checkBox_Simp_PC.AutoSize = true;
            this.checkBox_Simp_PC.Location = new System.Drawing.Point(8, 20);
            this.checkBox_Simp_PC.Name = "checkBox_Simp_PC";
            this.checkBox_Simp_PC.TabIndex = 0;
            this.checkBox_Simp_PC.Text = "pinch-close test";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(8, 46);
            this.label23.Name = "label23";
            this.label23.TabIndex = 1;
            this.label23.Text = "d min:";
            // 
            // textBox_Simp_PCdMin
            // 
            this.textBox_Simp_PCdMin.Location = new System.Drawing.Point(76, 43);
            this.textBox_Simp_PCdMin.Name = "textBox_Simp_PCdMin";
            this.textBox_Simp_PCdMin.Size = new System.Drawing.Size(90, 20);
            this.textBox_Simp_PCdMin.TabIndex = 2;
            this.textBox_Simp_PCdMin.Text = "0";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(8, 72);
            this.label25.Name = "label25";
            this.label25.TabIndex = 3;
            this.label25.Text = "d factor:";
            // 
            // textBox_Simp_PCfac
            // 
            this.textBox_Simp_PCfac.Location = new System.Drawing.Point(76, 69);
            this.textBox_Simp_PCfac.Name = "textBox_Simp_PCfac";
            this.textBox_Simp_PCfac.Size = new System.Drawing.Size(90, 20);
            this.textBox_Simp_PCfac.TabIndex = 4;
            this.textBox_Simp_PCfac.Text = "0.1";
            // 
            // checkBox_Simp_IntersectionT
            // 
            this.checkBox_Simp_IntersectionT.AutoSize = true;
            this.checkBox_Simp_IntersectionT.Location = new System.Drawing.Point(8, 98);
            this.checkBox_Simp_IntersectionT.Name = "checkBox_Simp_IntersectionT";
            this.checkBox_Simp_IntersectionT.TabIndex = 5;
            this.checkBox_Simp_IntersectionT.Text = "intersection test";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panel4);
            this.tabPage3.Controls.Add(this.groupBox4);
            this.tabPage3.Controls.Add(this.groupBox5);
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(738, 533);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.TabIndex = 4;
            this.tabPage3.Text = "tmpSurf / TetGen";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.groupBox1);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.radioButton1);
            this.panel4.Controls.Add(this.radioButton2);
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(330, 440);
            this.panel4.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox_hideRVE);
            this.groupBox1.Controls.Add(this.checkBox_MatColorOnly);
            this.groupBox1.Controls.Add(this.checkBox_focalRegions);
            this.groupBox1.Controls.Add(this.checkBox_excludeNull);
            this.groupBox1.Controls.Add(this.checkBox_smEdgesOnly);
            this.groupBox1.Controls.Add(this.checkBox_callTV);
            this.groupBox1.Controls.Add(this.checkBox_plotSinglePs);
            this.groupBox1.Controls.Add(this.panel_selectPs);
            this.groupBox1.Controls.Add(this.button_smesh);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(322, 380);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "write *.tmpSurf (.node / .smesh)";
            // 
            // checkBox_hideRVE
            // 
            this.checkBox_hideRVE.AutoSize = true;
            this.checkBox_hideRVE.Location = new System.Drawing.Point(8, 20);
            this.checkBox_hideRVE.Name = "checkBox_hideRVE";
            this.checkBox_hideRVE.TabIndex = 0;
            this.checkBox_hideRVE.Text = "hide RVE boundary";
            // 
            // checkBox_MatColorOnly
            // 
            this.checkBox_MatColorOnly.AutoSize = true;
            this.checkBox_MatColorOnly.Location = new System.Drawing.Point(8, 42);
            this.checkBox_MatColorOnly.Name = "checkBox_MatColorOnly";
            this.checkBox_MatColorOnly.TabIndex = 1;
            this.checkBox_MatColorOnly.Text = "colour by material only";
            // 
            // checkBox_focalRegions
            // 
            this.checkBox_focalRegions.AutoSize = true;
            this.checkBox_focalRegions.Location = new System.Drawing.Point(8, 64);
            this.checkBox_focalRegions.Name = "checkBox_focalRegions";
            this.checkBox_focalRegions.TabIndex = 2;
            this.checkBox_focalRegions.Text = "focal regions";
            // 
            // checkBox_excludeNull
            // 
            this.checkBox_excludeNull.AutoSize = true;
            this.checkBox_excludeNull.Location = new System.Drawing.Point(8, 86);
            this.checkBox_excludeNull.Name = "checkBox_excludeNull";
            this.checkBox_excludeNull.TabIndex = 3;
            this.checkBox_excludeNull.Text = "exclude null material";
            // 
            // checkBox_smEdgesOnly
            // 
            this.checkBox_smEdgesOnly.AutoSize = true;
            this.checkBox_smEdgesOnly.Location = new System.Drawing.Point(8, 108);
            this.checkBox_smEdgesOnly.Name = "checkBox_smEdgesOnly";
            this.checkBox_smEdgesOnly.TabIndex = 4;
            this.checkBox_smEdgesOnly.Text = "edges only";
            // 
            // checkBox_callTV
            // 
            this.checkBox_callTV.AutoSize = true;
            this.checkBox_callTV.Location = new System.Drawing.Point(8, 130);
            this.checkBox_callTV.Name = "checkBox_callTV";
            this.checkBox_callTV.TabIndex = 5;
            this.checkBox_callTV.Text = "call TetView afterwards";
            // 
            // checkBox_plotSinglePs
            // 
            this.checkBox_plotSinglePs.AutoSize = true;
            this.checkBox_plotSinglePs.Location = new System.Drawing.Point(8, 152);
            this.checkBox_plotSinglePs.Name = "checkBox_plotSinglePs";
            this.checkBox_plotSinglePs.TabIndex = 6;
            this.checkBox_plotSinglePs.Text = "single parts only:";
            this.checkBox_plotSinglePs.CheckedChanged += new System.EventHandler(this.checkBox_plotSinglePs_CheckedChanged);
            // 
            // panel_selectPs
            // 
            this.panel_selectPs.Controls.Add(this.label28);
            this.panel_selectPs.Controls.Add(this.textBox_plotSinglePs);
            this.panel_selectPs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_selectPs.Enabled = false;
            this.panel_selectPs.Location = new System.Drawing.Point(8, 174);
            this.panel_selectPs.Name = "panel_selectPs";
            this.panel_selectPs.Size = new System.Drawing.Size(306, 160);
            this.panel_selectPs.TabIndex = 7;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(3, 4);
            this.label28.Name = "label28";
            this.label28.TabIndex = 0;
            this.label28.Text = "part numbers, one per line:";
            // 
            // textBox_plotSinglePs
            // 
            this.textBox_plotSinglePs.Location = new System.Drawing.Point(3, 22);
            this.textBox_plotSinglePs.Multiline = true;
            this.textBox_plotSinglePs.Name = "textBox_plotSinglePs";
            this.textBox_plotSinglePs.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_plotSinglePs.Size = new System.Drawing.Size(298, 132);
            this.textBox_plotSinglePs.TabIndex = 1;
            this.textBox_plotSinglePs.Text = "";
            // 
            // button_smesh
            // 
            this.button_smesh.Location = new System.Drawing.Point(8, 344);
            this.button_smesh.Name = "button_smesh";
            this.button_smesh.Size = new System.Drawing.Size(140, 25);
            this.button_smesh.TabIndex = 8;
            this.button_smesh.Text = "write *.tmpSurf";
            this.button_smesh.Click += new System.EventHandler(this.button_smesh_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 394);
            this.label2.Name = "label2";
            this.label2.TabIndex = 1;
            this.label2.Text = "output:";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(60, 392);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabIndex = 2;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "node + smesh";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Enabled = false;
            this.radioButton2.Location = new System.Drawing.Point(170, 392);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.TabIndex = 3;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "other";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textBox_TG_infpath);
            this.groupBox4.Controls.Add(this.button_TG_openfile);
            this.groupBox4.Controls.Add(this.button_TG_stdFN);
            this.groupBox4.Location = new System.Drawing.Point(339, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(395, 120);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.Text = "TetGen input";
            // 
            // textBox_TG_infpath
            // 
            this.textBox_TG_infpath.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TG_infpath.Location = new System.Drawing.Point(8, 18);
            this.textBox_TG_infpath.Name = "textBox_TG_infpath";
            this.textBox_TG_infpath.Size = new System.Drawing.Size(379, 60);
            this.textBox_TG_infpath.TabIndex = 0;
            this.textBox_TG_infpath.Text = "";
            // 
            // button_TG_openfile
            // 
            this.button_TG_openfile.Location = new System.Drawing.Point(8, 86);
            this.button_TG_openfile.Name = "button_TG_openfile";
            this.button_TG_openfile.Size = new System.Drawing.Size(110, 25);
            this.button_TG_openfile.TabIndex = 1;
            this.button_TG_openfile.Text = "open file ..";
            this.button_TG_openfile.Click += new System.EventHandler(this.button_TG_openfile_Click);
            // 
            // button_TG_stdFN
            // 
            this.button_TG_stdFN.Location = new System.Drawing.Point(124, 86);
            this.button_TG_stdFN.Name = "button_TG_stdFN";
            this.button_TG_stdFN.Size = new System.Drawing.Size(140, 25);
            this.button_TG_stdFN.TabIndex = 2;
            this.button_TG_stdFN.Text = "std. name (mesh)";
            this.button_TG_stdFN.Click += new System.EventHandler(this.button_TG_stdFN_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Controls.Add(this.textBox_TG_switches);
            this.groupBox5.Controls.Add(this.textBox3);
            this.groupBox5.Controls.Add(this.radioButton_TG_outCmdW);
            this.groupBox5.Controls.Add(this.radioButton4);
            this.groupBox5.Controls.Add(this.button_TG_go);
            this.groupBox5.Controls.Add(this.button_TG_cmd);
            this.groupBox5.Location = new System.Drawing.Point(339, 132);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(395, 210);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.Text = "TetGen run";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 24);
            this.label6.Name = "label6";
            this.label6.TabIndex = 0;
            this.label6.Text = "switches:";
            // 
            // textBox_TG_switches
            // 
            this.textBox_TG_switches.Location = new System.Drawing.Point(70, 21);
            this.textBox_TG_switches.Name = "textBox_TG_switches";
            this.textBox_TG_switches.Size = new System.Drawing.Size(140, 20);
            this.textBox_TG_switches.TabIndex = 1;
            this.textBox_TG_switches.Text = "-pqA";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(8, 48);
            this.textBox3.Multiline = true;
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(379, 56);
            this.textBox3.TabIndex = 2;
            this.textBox3.Text = "-p: tetrahedralize the PLC, -q: quality mesh,\r\n-A: region attributes, -a: volume constraint";
            // 
            // radioButton_TG_outCmdW
            // 
            this.radioButton_TG_outCmdW.AutoSize = true;
            this.radioButton_TG_outCmdW.Location = new System.Drawing.Point(8, 112);
            this.radioButton_TG_outCmdW.Name = "radioButton_TG_outCmdW";
            this.radioButton_TG_outCmdW.TabIndex = 3;
            this.radioButton_TG_outCmdW.TabStop = true;
            this.radioButton_TG_outCmdW.Text = "output to the console window";
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Checked = true;
            this.radioButton4.Location = new System.Drawing.Point(8, 134);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.TabIndex = 4;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "output to *.TGout.txt";
            // 
            // button_TG_go
            // 
            this.button_TG_go.Location = new System.Drawing.Point(8, 166);
            this.button_TG_go.Name = "button_TG_go";
            this.button_TG_go.Size = new System.Drawing.Size(180, 25);
            this.button_TG_go.TabIndex = 5;
            this.button_TG_go.Text = "go (write *.TG.bat, run)";
            this.button_TG_go.Click += new System.EventHandler(this.button_TG_go_Click);
            // 
            // button_TG_cmd
            // 
            this.button_TG_cmd.Location = new System.Drawing.Point(196, 166);
            this.button_TG_cmd.Name = "button_TG_cmd";
            this.button_TG_cmd.Size = new System.Drawing.Size(100, 25);
            this.button_TG_cmd.TabIndex = 6;
            this.button_TG_cmd.Text = "console";
            this.button_TG_cmd.Click += new System.EventHandler(this.button_TG_cmd_Click);
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.label8);
            this.tabPage9.Controls.Add(this.richTextBox_vm_winHeader);
            this.tabPage9.Controls.Add(this.checkBox_vm_matOnly);
            this.tabPage9.Controls.Add(this.tabControl3);
            this.tabPage9.AutoScroll = true;
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(738, 533);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.TabIndex = 5;
            this.tabPage9.Text = "volume mesh";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 8);
            this.label8.Name = "label8";
            this.label8.TabIndex = 0;
            this.label8.Text = "ANSYS *.win header:";
            // 
            // richTextBox_vm_winHeader
            // 
            this.richTextBox_vm_winHeader.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox_vm_winHeader.Location = new System.Drawing.Point(6, 26);
            this.richTextBox_vm_winHeader.Name = "richTextBox_vm_winHeader";
            this.richTextBox_vm_winHeader.Size = new System.Drawing.Size(420, 50);
            this.richTextBox_vm_winHeader.TabIndex = 1;
            this.richTextBox_vm_winHeader.Text = "/prep7";
            // 
            // checkBox_vm_matOnly
            // 
            this.checkBox_vm_matOnly.AutoSize = true;
            this.checkBox_vm_matOnly.Location = new System.Drawing.Point(436, 28);
            this.checkBox_vm_matOnly.Name = "checkBox_vm_matOnly";
            this.checkBox_vm_matOnly.TabIndex = 2;
            this.checkBox_vm_matOnly.Text = "materials only (Mat = region / 1E5)";
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabPage5);
            this.tabControl3.Controls.Add(this.tabPage10);
            this.tabControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl3.Location = new System.Drawing.Point(6, 82);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(726, 445);
            this.tabControl3.TabIndex = 3;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBox21);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(718, 419);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = "*.ele (TetGen)";
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.label10);
            this.groupBox21.Controls.Add(this.button_vm_partVols_ele);
            this.groupBox21.Controls.Add(this.button1);
            this.groupBox21.Location = new System.Drawing.Point(6, 6);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(400, 120);
            this.groupBox21.TabIndex = 0;
            this.groupBox21.Text = "TetGen volume mesh (*.ele)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 20);
            this.label10.Name = "label10";
            this.label10.TabIndex = 0;
            this.label10.Text = "each button asks for a *.ele file:";
            // 
            // button_vm_partVols_ele
            // 
            this.button_vm_partVols_ele.Location = new System.Drawing.Point(8, 42);
            this.button_vm_partVols_ele.Name = "button_vm_partVols_ele";
            this.button_vm_partVols_ele.Size = new System.Drawing.Size(200, 25);
            this.button_vm_partVols_ele.TabIndex = 1;
            this.button_vm_partVols_ele.Text = "tet volumes per particle";
            this.button_vm_partVols_ele.Click += new System.EventHandler(this.button_vm_partVols_ele_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(8, 74);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(200, 25);
            this.button1.TabIndex = 2;
            this.button1.Text = "convert to ANSYS *.win";
            this.button1.Click += new System.EventHandler(this.button_vm_convertEle_Click);
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.button_vm_gm);
            this.tabPage10.Controls.Add(this.checkBox_vm_useCT);
            this.tabPage10.Controls.Add(this.checkBox_vm_solidGB);
            this.tabPage10.Controls.Add(this.label30);
            this.tabPage10.Controls.Add(this.textBox_vm_hGB);
            this.tabPage10.Controls.Add(this.button_vm_sGBparas);
            this.tabPage10.Controls.Add(this.panel_vm_sGBparas);
            this.tabPage10.Controls.Add(this.button_vm_CTcorrect);
            this.tabPage10.Controls.Add(this.panel_CTcorr);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(718, 419);
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.TabIndex = 1;
            this.tabPage10.Text = "surface mesh";
            // 
            // button_vm_gm
            // 
            this.button_vm_gm.Location = new System.Drawing.Point(6, 6);
            this.button_vm_gm.Name = "button_vm_gm";
            this.button_vm_gm.Size = new System.Drawing.Size(200, 25);
            this.button_vm_gm.TabIndex = 0;
            this.button_vm_gm.Text = "write mesh to ANSYS *.win";
            this.button_vm_gm.Click += new System.EventHandler(this.button_vm_gm_Click);
            // 
            // checkBox_vm_useCT
            // 
            this.checkBox_vm_useCT.AutoSize = true;
            this.checkBox_vm_useCT.Location = new System.Drawing.Point(6, 38);
            this.checkBox_vm_useCT.Name = "checkBox_vm_useCT";
            this.checkBox_vm_useCT.TabIndex = 1;
            this.checkBox_vm_useCT.Text = "with contacts (CT)";
            // 
            // checkBox_vm_solidGB
            // 
            this.checkBox_vm_solidGB.AutoSize = true;
            this.checkBox_vm_solidGB.Location = new System.Drawing.Point(6, 62);
            this.checkBox_vm_solidGB.Name = "checkBox_vm_solidGB";
            this.checkBox_vm_solidGB.TabIndex = 2;
            this.checkBox_vm_solidGB.Text = "solid GB";
            this.checkBox_vm_solidGB.CheckedChanged += new System.EventHandler(this.checkBox_vm_solidGB_CheckedChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(90, 64);
            this.label30.Name = "label30";
            this.label30.TabIndex = 3;
            this.label30.Text = "hGB:";
            // 
            // textBox_vm_hGB
            // 
            this.textBox_vm_hGB.Enabled = false;
            this.textBox_vm_hGB.Location = new System.Drawing.Point(126, 61);
            this.textBox_vm_hGB.Name = "textBox_vm_hGB";
            this.textBox_vm_hGB.Size = new System.Drawing.Size(60, 20);
            this.textBox_vm_hGB.TabIndex = 4;
            this.textBox_vm_hGB.Text = "1";
            // 
            // button_vm_sGBparas
            // 
            this.button_vm_sGBparas.Enabled = false;
            this.button_vm_sGBparas.Location = new System.Drawing.Point(194, 58);
            this.button_vm_sGBparas.Name = "button_vm_sGBparas";
            this.button_vm_sGBparas.Size = new System.Drawing.Size(100, 25);
            this.button_vm_sGBparas.TabIndex = 5;
            this.button_vm_sGBparas.Text = "GB paras ..";
            this.button_vm_sGBparas.Click += new System.EventHandler(this.button_vm_sGBparas_Click);
            // 
            // panel_vm_sGBparas
            // 
            this.panel_vm_sGBparas.Controls.Add(this.label31);
            this.panel_vm_sGBparas.Controls.Add(this.textBox_vm_sGB_hmin);
            this.panel_vm_sGBparas.Controls.Add(this.label32);
            this.panel_vm_sGBparas.Controls.Add(this.textBox_vm_sGB_hmax);
            this.panel_vm_sGBparas.Controls.Add(this.label34);
            this.panel_vm_sGBparas.Controls.Add(this.textBox_vm_sGB_MINh);
            this.panel_vm_sGBparas.Controls.Add(this.label33);
            this.panel_vm_sGBparas.Controls.Add(this.textBox_vm_sGB_dh);
            this.panel_vm_sGBparas.Controls.Add(this.label35);
            this.panel_vm_sGBparas.Controls.Add(this.textBox_vm_sGB_de);
            this.panel_vm_sGBparas.Controls.Add(this.label36);
            this.panel_vm_sGBparas.Controls.Add(this.textBox_vm_sGB_Nmax);
            this.panel_vm_sGBparas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_vm_sGBparas.Location = new System.Drawing.Point(6, 92);
            this.panel_vm_sGBparas.Name = "panel_vm_sGBparas";
            this.panel_vm_sGBparas.Size = new System.Drawing.Size(288, 88);
            this.panel_vm_sGBparas.TabIndex = 6;
            this.panel_vm_sGBparas.Visible = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(4, 9);
            this.label31.Name = "label31";
            this.label31.TabIndex = 0;
            this.label31.Text = "hmin:";
            // 
            // textBox_vm_sGB_hmin
            // 
            this.textBox_vm_sGB_hmin.Location = new System.Drawing.Point(52, 6);
            this.textBox_vm_sGB_hmin.Name = "textBox_vm_sGB_hmin";
            this.textBox_vm_sGB_hmin.Size = new System.Drawing.Size(80, 20);
            this.textBox_vm_sGB_hmin.TabIndex = 1;
            this.textBox_vm_sGB_hmin.Text = "0.5";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(146, 9);
            this.label32.Name = "label32";
            this.label32.TabIndex = 2;
            this.label32.Text = "hmax:";
            // 
            // textBox_vm_sGB_hmax
            // 
            this.textBox_vm_sGB_hmax.Location = new System.Drawing.Point(194, 6);
            this.textBox_vm_sGB_hmax.Name = "textBox_vm_sGB_hmax";
            this.textBox_vm_sGB_hmax.Size = new System.Drawing.Size(80, 20);
            this.textBox_vm_sGB_hmax.TabIndex = 3;
            this.textBox_vm_sGB_hmax.Text = "1.5";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(4, 35);
            this.label34.Name = "label34";
            this.label34.TabIndex = 4;
            this.label34.Text = "MINh:";
            // 
            // textBox_vm_sGB_MINh
            // 
            this.textBox_vm_sGB_MINh.Location = new System.Drawing.Point(52, 32);
            this.textBox_vm_sGB_MINh.Name = "textBox_vm_sGB_MINh";
            this.textBox_vm_sGB_MINh.Size = new System.Drawing.Size(80, 20);
            this.textBox_vm_sGB_MINh.TabIndex = 5;
            this.textBox_vm_sGB_MINh.Text = "0.1";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(146, 35);
            this.label33.Name = "label33";
            this.label33.TabIndex = 6;
            this.label33.Text = "dh:";
            // 
            // textBox_vm_sGB_dh
            // 
            this.textBox_vm_sGB_dh.Location = new System.Drawing.Point(194, 32);
            this.textBox_vm_sGB_dh.Name = "textBox_vm_sGB_dh";
            this.textBox_vm_sGB_dh.Size = new System.Drawing.Size(80, 20);
            this.textBox_vm_sGB_dh.TabIndex = 7;
            this.textBox_vm_sGB_dh.Text = "0.1";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(4, 61);
            this.label35.Name = "label35";
            this.label35.TabIndex = 8;
            this.label35.Text = "de:";
            // 
            // textBox_vm_sGB_de
            // 
            this.textBox_vm_sGB_de.Location = new System.Drawing.Point(52, 58);
            this.textBox_vm_sGB_de.Name = "textBox_vm_sGB_de";
            this.textBox_vm_sGB_de.Size = new System.Drawing.Size(80, 20);
            this.textBox_vm_sGB_de.TabIndex = 9;
            this.textBox_vm_sGB_de.Text = "0.05";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(146, 61);
            this.label36.Name = "label36";
            this.label36.TabIndex = 10;
            this.label36.Text = "Nmax:";
            // 
            // textBox_vm_sGB_Nmax
            // 
            this.textBox_vm_sGB_Nmax.Location = new System.Drawing.Point(194, 58);
            this.textBox_vm_sGB_Nmax.Name = "textBox_vm_sGB_Nmax";
            this.textBox_vm_sGB_Nmax.Size = new System.Drawing.Size(80, 20);
            this.textBox_vm_sGB_Nmax.TabIndex = 11;
            this.textBox_vm_sGB_Nmax.Text = "10";
            // 
            // button_vm_CTcorrect
            // 
            this.button_vm_CTcorrect.Location = new System.Drawing.Point(310, 6);
            this.button_vm_CTcorrect.Name = "button_vm_CTcorrect";
            this.button_vm_CTcorrect.Size = new System.Drawing.Size(150, 25);
            this.button_vm_CTcorrect.TabIndex = 7;
            this.button_vm_CTcorrect.Text = "CT correction ..";
            this.button_vm_CTcorrect.Click += new System.EventHandler(this.button_vm_CTcorrect_Click);
            // 
            // panel_CTcorr
            // 
            this.panel_CTcorr.Controls.Add(this.label29);
            this.panel_CTcorr.Controls.Add(this.richTextBox_CTcorr);
            this.panel_CTcorr.Controls.Add(this.button_vm_CTcorrect_do);
            this.panel_CTcorr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_CTcorr.Location = new System.Drawing.Point(310, 38);
            this.panel_CTcorr.Name = "panel_CTcorr";
            this.panel_CTcorr.Size = new System.Drawing.Size(400, 340);
            this.panel_CTcorr.TabIndex = 8;
            this.panel_CTcorr.Visible = false;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(4, 4);
            this.label29.Name = "label29";
            this.label29.TabIndex = 0;
            this.label29.Text = "paste the CNCHECK listing here:";
            // 
            // richTextBox_CTcorr
            // 
            this.richTextBox_CTcorr.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox_CTcorr.Location = new System.Drawing.Point(4, 22);
            this.richTextBox_CTcorr.Name = "richTextBox_CTcorr";
            this.richTextBox_CTcorr.Size = new System.Drawing.Size(390, 276);
            this.richTextBox_CTcorr.TabIndex = 1;
            this.richTextBox_CTcorr.Text = "";
            // 
            // button_vm_CTcorrect_do
            // 
            this.button_vm_CTcorrect_do.Location = new System.Drawing.Point(4, 306);
            this.button_vm_CTcorrect_do.Name = "button_vm_CTcorrect_do";
            this.button_vm_CTcorrect_do.Size = new System.Drawing.Size(200, 25);
            this.button_vm_CTcorrect_do.TabIndex = 2;
            this.button_vm_CTcorrect_do.Text = "write correct_CT.win ..";
            this.button_vm_CTcorrect_do.Click += new System.EventHandler(this.button_vm_CTcorrect_do_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.richTextBox_MESHstatus);
            this.panel3.Controls.Add(this.richTextBox_eHEAPstatus);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 27);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(746, 100);
            this.panel3.TabIndex = 1;
            // 
            // richTextBox_MESHstatus
            // 
            this.richTextBox_MESHstatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_MESHstatus.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox_MESHstatus.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_MESHstatus.Name = "richTextBox_MESHstatus";
            this.richTextBox_MESHstatus.ReadOnly = true;
            this.richTextBox_MESHstatus.Size = new System.Drawing.Size(486, 100);
            this.richTextBox_MESHstatus.TabIndex = 0;
            this.richTextBox_MESHstatus.Text = "";
            // 
            // richTextBox_eHEAPstatus
            // 
            this.richTextBox_eHEAPstatus.BackColor = System.Drawing.Color.White;
            this.richTextBox_eHEAPstatus.Dock = System.Windows.Forms.DockStyle.Right;
            this.richTextBox_eHEAPstatus.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox_eHEAPstatus.Location = new System.Drawing.Point(486, 0);
            this.richTextBox_eHEAPstatus.Name = "richTextBox_eHEAPstatus";
            this.richTextBox_eHEAPstatus.ReadOnly = true;
            this.richTextBox_eHEAPstatus.Size = new System.Drawing.Size(260, 100);
            this.richTextBox_eHEAPstatus.TabIndex = 1;
            this.richTextBox_eHEAPstatus.Text = "";
            // 
            // menuStrip3
            // 
            this.menuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.globalMESHStaToolStripMenuItem,
            this.testsToolStripMenuItem,
            this.modifyToolStripMenuItem1,
            this.optionsToolStripMenuItem});
            this.menuStrip3.Location = new System.Drawing.Point(3, 3);
            this.menuStrip3.Name = "menuStrip3";
            this.menuStrip3.Size = new System.Drawing.Size(746, 24);
            this.menuStrip3.TabIndex = 2;
            // 
            // globalMESHStaToolStripMenuItem
            // 
            this.globalMESHStaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.getStatisticsToolStripMenuItem,
            this.getFsStatisticsDetailToolStripMenuItem,
            this.getEdgesstatisticsToolStripMenuItem,
            this.getParticlesurfacesToolStripMenuItem,
            this.toolStripSeparator10,
            this.printParticlesToolStripMenuItem,
            this.printMaterialsToolStripMenuItem});
            this.globalMESHStaToolStripMenuItem.Name = "globalMESHStaToolStripMenuItem";
            this.globalMESHStaToolStripMenuItem.Text = "statistics";
            // 
            // getStatisticsToolStripMenuItem
            // 
            this.getStatisticsToolStripMenuItem.Name = "getStatisticsToolStripMenuItem";
            this.getStatisticsToolStripMenuItem.Text = "faces";
            this.getStatisticsToolStripMenuItem.Click += new System.EventHandler(this.getStatisticsToolStripMenuItem_Click);
            // 
            // getFsStatisticsDetailToolStripMenuItem
            // 
            this.getFsStatisticsDetailToolStripMenuItem.Name = "getFsStatisticsDetailToolStripMenuItem";
            this.getFsStatisticsDetailToolStripMenuItem.Text = "faces (detail)";
            this.getFsStatisticsDetailToolStripMenuItem.Click += new System.EventHandler(this.getFsStatisticsDetailToolStripMenuItem_Click);
            // 
            // getEdgesstatisticsToolStripMenuItem
            // 
            this.getEdgesstatisticsToolStripMenuItem.Name = "getEdgesstatisticsToolStripMenuItem";
            this.getEdgesstatisticsToolStripMenuItem.Text = "edges (Es_Stats.txt)";
            this.getEdgesstatisticsToolStripMenuItem.Click += new System.EventHandler(this.getEdgesstatisticsToolStripMenuItem_Click);
            // 
            // getParticlesurfacesToolStripMenuItem
            // 
            this.getParticlesurfacesToolStripMenuItem.Name = "getParticlesurfacesToolStripMenuItem";
            this.getParticlesurfacesToolStripMenuItem.Text = "particle surfaces";
            this.getParticlesurfacesToolStripMenuItem.Click += new System.EventHandler(this.getParticlesurfacesToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            // 
            // printParticlesToolStripMenuItem
            // 
            this.printParticlesToolStripMenuItem.Name = "printParticlesToolStripMenuItem";
            this.printParticlesToolStripMenuItem.Text = "print particles";
            this.printParticlesToolStripMenuItem.Click += new System.EventHandler(this.printParticlesToolStripMenuItem_Click);
            // 
            // printMaterialsToolStripMenuItem
            // 
            this.printMaterialsToolStripMenuItem.Name = "printMaterialsToolStripMenuItem";
            this.printMaterialsToolStripMenuItem.Text = "print materials";
            this.printMaterialsToolStripMenuItem.Click += new System.EventHandler(this.printMaterialsToolStripMenuItem_Click_1);
            // 
            // testsToolStripMenuItem
            // 
            this.testsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkFsIntersectToolStripMenuItem,
            this.checkVsPinchCloseToolStripMenuItem,
            this.toolStripSeparator8,
            this.countBadFsToolStripMenuItem,
            this.reportBadFsToolStripMenuItem});
            this.testsToolStripMenuItem.Name = "testsToolStripMenuItem";
            this.testsToolStripMenuItem.Text = "tests";
            // 
            // checkFsIntersectToolStripMenuItem
            // 
            this.checkFsIntersectToolStripMenuItem.Name = "checkFsIntersectToolStripMenuItem";
            this.checkFsIntersectToolStripMenuItem.Text = "check faces intersect";
            this.checkFsIntersectToolStripMenuItem.Click += new System.EventHandler(this.checkFsIntersectToolStripMenuItem_Click);
            // 
            // checkVsPinchCloseToolStripMenuItem
            // 
            this.checkVsPinchCloseToolStripMenuItem.Name = "checkVsPinchCloseToolStripMenuItem";
            this.checkVsPinchCloseToolStripMenuItem.Text = "check vertices pinch-close";
            this.checkVsPinchCloseToolStripMenuItem.Click += new System.EventHandler(this.checkVsPinchCloseToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // countBadFsToolStripMenuItem
            // 
            this.countBadFsToolStripMenuItem.Name = "countBadFsToolStripMenuItem";
            this.countBadFsToolStripMenuItem.Text = "count bad faces";
            this.countBadFsToolStripMenuItem.Click += new System.EventHandler(this.countBadFsToolStripMenuItem_Click);
            // 
            // reportBadFsToolStripMenuItem
            // 
            this.reportBadFsToolStripMenuItem.Name = "reportBadFsToolStripMenuItem";
            this.reportBadFsToolStripMenuItem.Text = "report bad faces";
            this.reportBadFsToolStripMenuItem.Click += new System.EventHandler(this.reportBadFsToolStripMenuItem_Click);
            // 
            // modifyToolStripMenuItem1
            // 
            this.modifyToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBox_GMscaleFac,
            this.scaleModel1e6umToolStripMenuItem});
            this.modifyToolStripMenuItem1.Name = "modifyToolStripMenuItem1";
            this.modifyToolStripMenuItem1.Text = "modify";
            // 
            // toolStripTextBox_GMscaleFac
            // 
            this.toolStripTextBox_GMscaleFac.Name = "toolStripTextBox_GMscaleFac";
            this.toolStripTextBox_GMscaleFac.Size = new System.Drawing.Size(100, 23);
            this.toolStripTextBox_GMscaleFac.Text = "1e6";
            this.toolStripTextBox_GMscaleFac.ToolTipText = "scale factor";
            // 
            // scaleModel1e6umToolStripMenuItem
            // 
            this.scaleModel1e6umToolStripMenuItem.Name = "scaleModel1e6umToolStripMenuItem";
            this.scaleModel1e6umToolStripMenuItem.Text = "scale model (factor above)";
            this.scaleModel1e6umToolStripMenuItem.Click += new System.EventHandler(this.scaleModel1e6umToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.adjustRVEEdgesToolStripMenuItem,
            this.fairRVEBoundaryToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Text = "options";
            // 
            // adjustRVEEdgesToolStripMenuItem
            // 
            this.adjustRVEEdgesToolStripMenuItem.CheckOnClick = true;
            this.adjustRVEEdgesToolStripMenuItem.Name = "adjustRVEEdgesToolStripMenuItem";
            this.adjustRVEEdgesToolStripMenuItem.Text = "adjust RVE edges (scan grid)";
            // 
            // fairRVEBoundaryToolStripMenuItem
            // 
            this.fairRVEBoundaryToolStripMenuItem.CheckOnClick = true;
            this.fairRVEBoundaryToolStripMenuItem.Name = "fairRVEBoundaryToolStripMenuItem";
            this.fairRVEBoundaryToolStripMenuItem.Text = "fair RVE boundary (scan grid)";
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.richTextBox_message);
            // 
            // richTextBox_message
            // 
            this.richTextBox_message.BackColor = System.Drawing.Color.Black;
            this.richTextBox_message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_message.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox_message.ForeColor = System.Drawing.Color.White;
            this.richTextBox_message.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_message.Name = "richTextBox_message";
            this.richTextBox_message.Size = new System.Drawing.Size(420, 715);
            this.richTextBox_message.TabIndex = 0;
            this.richTextBox_message.Text = "";
            this.richTextBox_message.WordWrap = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_trd,
            this.toolStripStatusLabel_msg,
            this.textBox_memo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 739);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1184, 22);
            this.statusStrip1.TabIndex = 1;
            // 
            // toolStripStatusLabel_trd
            // 
            this.toolStripStatusLabel_trd.Name = "toolStripStatusLabel_trd";
            this.toolStripStatusLabel_trd.Text = "trd_run: stopped";
            // 
            // toolStripStatusLabel_msg
            // 
            this.toolStripStatusLabel_msg.Name = "toolStripStatusLabel_msg";
            this.toolStripStatusLabel_msg.Text = "timer_msg: stopped";
            // 
            // textBox_memo
            // 
            this.textBox_memo.Name = "textBox_memo";
            this.textBox_memo.Spring = true;
            this.textBox_memo.Text = "-";
            this.textBox_memo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.protocolToolStripMenuItem,
            this.dATAToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1184, 24);
            this.menuStrip1.TabIndex = 2;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openvalToolStripMenuItem,
            this.savevalToolStripMenuItem,
            this.toolStripSeparator2,
            this.loadGlobalMeshMTvToolStripMenuItem,
            this.saveGlobalMeshMTvToolStripMenuItem,
            this.toolStripSeparator3,
            this.scanGridgenerateMeshByMTToolStripMenuItem,
            this.callTetviewsmesheleToolStripMenuItem,
            this.toolStripSeparator4,
            this.sTOPTrdrunToolStripMenuItem,
            this.toolStripSeparator5,
            this.testDebugToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openvalToolStripMenuItem
            // 
            this.openvalToolStripMenuItem.Name = "openvalToolStripMenuItem";
            this.openvalToolStripMenuItem.Text = "open *.val ..";
            this.openvalToolStripMenuItem.Click += new System.EventHandler(this.openvalToolStripMenuItem_Click);
            // 
            // savevalToolStripMenuItem
            // 
            this.savevalToolStripMenuItem.Name = "savevalToolStripMenuItem";
            this.savevalToolStripMenuItem.Text = "save *.val ..";
            this.savevalToolStripMenuItem.Click += new System.EventHandler(this.savevalToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // loadGlobalMeshMTvToolStripMenuItem
            // 
            this.loadGlobalMeshMTvToolStripMenuItem.Name = "loadGlobalMeshMTvToolStripMenuItem";
            this.loadGlobalMeshMTvToolStripMenuItem.Text = "load mesh (*.SMt) ..";
            this.loadGlobalMeshMTvToolStripMenuItem.Click += new System.EventHandler(this.openSMToolStripMenuItem_Click);
            // 
            // saveGlobalMeshMTvToolStripMenuItem
            // 
            this.saveGlobalMeshMTvToolStripMenuItem.Name = "saveGlobalMeshMTvToolStripMenuItem";
            this.saveGlobalMeshMTvToolStripMenuItem.Text = "save mesh (*.SMt) ..";
            this.saveGlobalMeshMTvToolStripMenuItem.Click += new System.EventHandler(this.saveSMToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // scanGridgenerateMeshByMTToolStripMenuItem
            // 
            this.scanGridgenerateMeshByMTToolStripMenuItem.Name = "scanGridgenerateMeshByMTToolStripMenuItem";
            this.scanGridgenerateMeshByMTToolStripMenuItem.Text = "scan grid (generate mesh by MT)";
            this.scanGridgenerateMeshByMTToolStripMenuItem.Click += new System.EventHandler(this.scanGridgenerateMeshByMTToolStripMenuItem_Click);
            // 
            // callTetviewsmesheleToolStripMenuItem
            // 
            this.callTetviewsmesheleToolStripMenuItem.Name = "callTetviewsmesheleToolStripMenuItem";
            this.callTetviewsmesheleToolStripMenuItem.Text = "call TetView (*.smesh, *.ele) ..";
            this.callTetviewsmesheleToolStripMenuItem.Click += new System.EventHandler(this.callTetviewsmesheleToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // sTOPTrdrunToolStripMenuItem
            // 
            this.sTOPTrdrunToolStripMenuItem.Name = "sTOPTrdrunToolStripMenuItem";
            this.sTOPTrdrunToolStripMenuItem.Text = "STOP trd_run";
            this.sTOPTrdrunToolStripMenuItem.Click += new System.EventHandler(this.sTOPTrdrunToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // testDebugToolStripMenuItem
            // 
            this.testDebugToolStripMenuItem.Name = "testDebugToolStripMenuItem";
            this.testDebugToolStripMenuItem.Text = "test (debug)";
            this.testDebugToolStripMenuItem.Click += new System.EventHandler(this.testDebugToolStripMenuItem_Click);
            // 
            // protocolToolStripMenuItem
            // 
            this.protocolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startStopMsgerToolStripMenuItem,
            this.toolStripSeparator7,
            this.unifyRTBcolorsToolStripMenuItem});
            this.protocolToolStripMenuItem.Name = "protocolToolStripMenuItem";
            this.protocolToolStripMenuItem.Text = "protocol";
            // 
            // startStopMsgerToolStripMenuItem
            // 
            this.startStopMsgerToolStripMenuItem.Name = "startStopMsgerToolStripMenuItem";
            this.startStopMsgerToolStripMenuItem.Text = "start/stop messager";
            this.startStopMsgerToolStripMenuItem.Click += new System.EventHandler(this.startStopMsgerToolStripMenuItem_Click_1);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // unifyRTBcolorsToolStripMenuItem
            // 
            this.unifyRTBcolorsToolStripMenuItem.Name = "unifyRTBcolorsToolStripMenuItem";
            this.unifyRTBcolorsToolStripMenuItem.Text = "unify RTB colors";
            this.unifyRTBcolorsToolStripMenuItem.Click += new System.EventHandler(this.unifyRTBcolorsToolStripMenuItem_Click);
            // 
            // dATAToolStripMenuItem
            // 
            this.dATAToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.freeVOXToolStripMenuItem,
            this.freeMESHToolStripMenuItem,
            this.toolStripSeparator1,
            this.gCCollectToolStripMenuItem,
            this.toolStripSeparator6,
            this.memoryUsageToolStripMenuItem});
            this.dATAToolStripMenuItem.Name = "dATAToolStripMenuItem";
            this.dATAToolStripMenuItem.Text = "DATA";
            // 
            // freeVOXToolStripMenuItem
            // 
            this.freeVOXToolStripMenuItem.Name = "freeVOXToolStripMenuItem";
            this.freeVOXToolStripMenuItem.Text = "free VOX";
            this.freeVOXToolStripMenuItem.Click += new System.EventHandler(this.freeVOXToolStripMenuItem_Click);
            // 
            // freeMESHToolStripMenuItem
            // 
            this.freeMESHToolStripMenuItem.Name = "freeMESHToolStripMenuItem";
            this.freeMESHToolStripMenuItem.Text = "free MESH";
            this.freeMESHToolStripMenuItem.Click += new System.EventHandler(this.freeMESHToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // gCCollectToolStripMenuItem
            // 
            this.gCCollectToolStripMenuItem.Name = "gCCollectToolStripMenuItem";
            this.gCCollectToolStripMenuItem.Text = "GC collect";
            this.gCCollectToolStripMenuItem.Click += new System.EventHandler(this.gCCollectToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // memoryUsageToolStripMenuItem
            // 
            this.memoryUsageToolStripMenuItem.Name = "memoryUsageToolStripMenuItem";
            this.memoryUsageToolStripMenuItem.Text = "memory usage";
            this.memoryUsageToolStripMenuItem.Click += new System.EventHandler(this.memoryUsageToolStripMenuItem_Click);
            // 
            // timer_msg
            // 
            this.timer_msg.Interval = 300;
            this.timer_msg.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1184, 761);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VoxSM";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel_CTcorr.ResumeLayout(false);
            this.panel_CTcorr.PerformLayout();
            this.panel_vm_sGBparas.ResumeLayout(false);
            this.panel_vm_sGBparas.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabControl3.ResumeLayout(false);
            this.tabControl3.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel_selectPs.ResumeLayout(false);
            this.panel_selectPs.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox22.ResumeLayout(false);
            this.groupBox22.PerformLayout();
            this.panel_Simp_costs.ResumeLayout(false);
            this.panel_Simp_costs.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.menuStrip3.ResumeLayout(false);
            this.menuStrip3.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabControl2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabControl1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
