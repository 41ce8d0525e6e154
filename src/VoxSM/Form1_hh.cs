/*
 * Declares the main window's control references and working state, builds the form, and offers a
 * teardown routine. The constructor creates the controls through InitializeComponent and, if that
 * throws, disposes the half-built form before rethrowing. The fields are of two kinds. Control
 * references stay null until something in the class assigns them. The working state is one Thread,
 * one DateTime and one reference each of t_Messager, t_VOX, t_GMesh, t_MTgenerator, t_Smoother and
 * t_Simplifyer, all shared by the class's handlers. gn disposes the component container, aborts
 * trd_run if it is still running, and forces a garbage collection, in that order.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace VoxSM
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Controls are held as private fields so that every method of this partial class can reach
        /// them by name. None is assigned here, so each one stays null until assigned. Any handler
        /// or helper that touches one must run only after the constructor's InitializeComponent
        /// call has completed.
        /// </summary>
        private System.Windows.Forms.RichTextBox richTextBox_message;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        /// <summary>
        /// The name is fully qualified because both System.Windows.Forms and System.Threading are
        /// imported and each defines a Timer, so an unqualified Timer would be ambiguous and would
        /// not compile. A WinForms Timer raises Tick on the UI thread through the message loop, so
        /// its handler may touch controls directly, unlike code running on trd_run.
        /// </summary>
        private System.Windows.Forms.Timer timer_msg;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_trd;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_msg;
        private System.Windows.Forms.ToolStripMenuItem openvalToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem protocolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startStopMsgerToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Despite the textBox prefix, this is a ToolStripStatusLabel, a label shown on a status
        /// strip. The user cannot type into it, so its Text is display output only and never a
        /// source of input.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel textBox_memo;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.RichTextBox richTextBox_VoxStatus;
        private System.Windows.Forms.MenuStrip menuStrip2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RichTextBox richTextBox_VOX;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem particlesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem materialsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem modifyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem splitRegionsToolStripMenuItem;
        /// <summary>
        /// A ToolStripTextBox hosted inside a menu. Its Text is a string, so any numeric use must
        /// parse it and cope with empty or non-numeric entries.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox_NullVal;
        private System.Windows.Forms.ToolStripMenuItem matE5PartToolStripMenuItem;
        private System.Windows.Forms.RichTextBox richTextBox_MESHstatus; 
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.ToolStripMenuItem savevalToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem loadGlobalMeshMTvToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveGlobalMeshMTvToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem callTetviewsmesheleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scanGridgenerateMeshByMTToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.MenuStrip menuStrip3;
        private System.Windows.Forms.ToolStripMenuItem globalMESHStaToolStripMenuItem;
        private System.Windows.Forms.Button button_reconstructGM;
        private System.Windows.Forms.CheckBox checkBox_autoReconGM;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem sTOPTrdrunToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testDebugToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dATAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem freeVOXToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem freeMESHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gCCollectToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem memoryUsageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unifyRTBcolorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.RichTextBox richTextBox_MESH;
        private System.Windows.Forms.ToolStripMenuItem getStatisticsToolStripMenuItem;
        /// <summary>
        /// The smoothing settings here, like the other textBox_ parameter fields, are plain TextBox
        /// controls, so every value arrives as text. Each reader has to parse it and decide what
        /// happens when a field is blank, for example "" failing int.Parse with a FormatException.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_smooth_lambda;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button_smooth_do;
        private System.Windows.Forms.CheckBox checkBox_smooth_lAuto;
        private System.Windows.Forms.TextBox textBox_smooth_kBP;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_smoothN;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton_TG_outCmdW;
        private System.Windows.Forms.TextBox textBox_TG_switches;
        private System.Windows.Forms.Button button_TG_go;
        private System.Windows.Forms.Button button_TG_cmd;
        private System.Windows.Forms.Button button_TG_openfile;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button button_TG_stdFN;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox textBox_smooth_skipD;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolStripMenuItem testsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkFsIntersectToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox7;
        /// <summary>
        /// WinForms makes radio buttons mutually exclusive per parent container. Each get/nth/free
        /// trio therefore acts as one three-way choice only while its three buttons share a parent
        /// such as a GroupBox; checking one clears the others in that parent.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_Enodes_free;
        private System.Windows.Forms.RadioButton radioButton_Enodes_nth;
        private System.Windows.Forms.RadioButton radioButton_Enodes_get;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.RadioButton radioButton_Efaces_free;
        private System.Windows.Forms.RadioButton radioButton_Efaces_nth;
        private System.Windows.Forms.RadioButton radioButton_Efaces_get;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.RadioButton radioButton_Vedgs_free;
        private System.Windows.Forms.RadioButton radioButton_Vedgs_nth;
        private System.Windows.Forms.RadioButton radioButton_Vedgs_get;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.RadioButton radioButton_Vneighs_free;
        private System.Windows.Forms.RadioButton radioButton_Vneighs_nth;
        private System.Windows.Forms.RadioButton radioButton_Vneighs_get;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.RadioButton radioButton_Vregs_free;
        private System.Windows.Forms.RadioButton radioButton_Vregs_nth;
        private System.Windows.Forms.RadioButton radioButton_Vregs_get;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.RadioButton radioButton_areaNs_free;
        private System.Windows.Forms.RadioButton radioButton_areaNs_nth;
        private System.Windows.Forms.RadioButton radioButton_areaNs_get;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.RadioButton radioButton_sVabs_free;
        private System.Windows.Forms.RadioButton radioButton_sVabs_nth;
        private System.Windows.Forms.RadioButton radioButton_sVabs_get;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.RadioButton radioButton_GridData1_free;
        private System.Windows.Forms.RadioButton radioButton_GridData1_nth;
        private System.Windows.Forms.RadioButton radioButton_GridData1_get;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox_callTV;
        private System.Windows.Forms.Button button_smesh;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.CheckBox checkBox_excludeNull;
        private System.Windows.Forms.CheckBox checkBox_focalRegions;
        private System.Windows.Forms.CheckBox checkBox_hideRVE;
        private System.Windows.Forms.CheckBox checkBox_MatColorOnly;
        private System.Windows.Forms.TabPage tabPage3;
        /// <summary>
        /// Named like a text box, but typed as a RichTextBox, so it can hold formatted, multi-line
        /// content. Its Text property still reads back as plain characters without formatting.
        /// </summary>
        private System.Windows.Forms.RichTextBox textBox_TG_infpath;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBox_fixRVEtol;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBox_fixRVE;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ToolStripMenuItem getParticlesurfacesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getEdgesstatisticsToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.TextBox textBox_SE_fac;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox_SE_eLmax;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button button_stretchShortEdges;
        private System.Windows.Forms.TextBox textBox_SE_n;
        private System.Windows.Forms.Button button_Simp_builtHeap;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.CheckBox checkBox_Simp_fixR4p;
        private System.Windows.Forms.TextBox textBox_Simp_FP_flatTol;
        private System.Windows.Forms.CheckBox checkBox_Simp_useCosts;
        private System.Windows.Forms.CheckBox checkBox_Simp_FPr3p;
        private System.Windows.Forms.CheckBox checkbox_Simp_FPr2;
        private System.Windows.Forms.CheckBox checkBox_Simp_eR3pOnly;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.CheckBox checkBox_Simp_FPr2Flat;
        private System.Windows.Forms.RichTextBox richTextBox_eHEAPstatus;
        private System.Windows.Forms.Button button_Simp_freeHeap;
        private System.Windows.Forms.Button button_Simp_contractHeap;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label_sT_FAmin;
        private System.Windows.Forms.TextBox textBox_Simp_FAmin;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox_Simp_FAmax;
        private System.Windows.Forms.TextBox textBox_Simp_FQmin;
        private System.Windows.Forms.TextBox textBox_Simp_lminlmedMin;
        private System.Windows.Forms.TextBox textBox_Simp_lmed2Amax;
        private System.Windows.Forms.TextBox textBox_Simp_VsEsMax;
        private System.Windows.Forms.TextBox textBox_Simp_eLr3pMax;
        private System.Windows.Forms.CheckBox checkBox_Simp_PC;
        private System.Windows.Forms.CheckBox checkBox_Simp_IntersectionT;
        private System.Windows.Forms.TextBox textBox_Simp_PCdMin;
        private System.Windows.Forms.TextBox textBox_Simp_errmax;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBox_Simp_foldingNumMin;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBox_Simp_sRuns;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.RadioButton radioButton_Smooth_r2Only;
        private System.Windows.Forms.RadioButton radioButton_Smooth_r3pOnly;
        private System.Windows.Forms.RadioButton radioButton_Smooth_rAll;
        private System.Windows.Forms.CheckBox checkBox_smEdgesOnly;
        private System.Windows.Forms.CheckBox checkBox_Simp_badFsEH;
        private System.Windows.Forms.ToolStripMenuItem checkVsPinchCloseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem getFsStatisticsDetailToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportBadFsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem countBadFsToolStripMenuItem;
        private System.Windows.Forms.RichTextBox richTextBox_vm_winHeader;
        private System.Windows.Forms.CheckBox checkBox_vm_matOnly;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox checkBox_Simp_r0cost;
        private System.Windows.Forms.Button button_dataFNG_unselectAll;
        private System.Windows.Forms.CheckBox checkBox_Simp_noEr3p;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBox_Grid1n;
        private System.Windows.Forms.CheckBox checkBox_Grid1n;
        private System.Windows.Forms.ToolStripMenuItem modifyToolStripMenuItem1;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox_GMscaleFac;
        private System.Windows.Forms.ToolStripMenuItem scaleModel1e6umToolStripMenuItem;
        private System.Windows.Forms.TextBox textBox_Simp_PCfac;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.GroupBox groupBox23;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.TextBox textBox_Simp_eLfac;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Button button_vm_gm;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolStripMenuItem printParticlesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printMaterialsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.Button button_vm_partVols_ele;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem adjustRVEEdgesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fairRVEBoundaryToolStripMenuItem;
        private System.Windows.Forms.TextBox textBox_Simp_eLr4Max;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.CheckBox checkBox_vm_useCT;
        private System.Windows.Forms.CheckBox checkBox_plotSinglePs;
        private System.Windows.Forms.Panel panel_selectPs;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox textBox_plotSinglePs;
        private System.Windows.Forms.Button button_vm_CTcorrect;
        private System.Windows.Forms.Panel panel_CTcorr;
        private System.Windows.Forms.RichTextBox richTextBox_CTcorr;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button button_vm_CTcorrect_do;
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ToolStripMenuItem printANSYSarraysplitPnumsToolStripMenuItem;
        private System.Windows.Forms.TextBox textBox_vm_hGB;
        private System.Windows.Forms.CheckBox checkBox_vm_solidGB;
        private System.Windows.Forms.CheckBox checkBox_Simp_inverseSort;
        private System.Windows.Forms.Button button_vm_sGBparas;
        private System.Windows.Forms.Panel panel_vm_sGBparas;
        private System.Windows.Forms.TextBox textBox_vm_sGB_hmax;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox textBox_vm_sGB_hmin;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox textBox_vm_sGB_Nmax;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox textBox_vm_sGB_de;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox textBox_vm_sGB_MINh;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox textBox_vm_sGB_dh;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Panel panel_Simp_costs;
        private System.Windows.Forms.TextBox textBox_Simp_errmaxPores;
        private System.Windows.Forms.CheckBox checkBox_Simp_sepCostsPores;

        /// <summary>
        /// The container that owns the form's non-visual components. Disposing it disposes every
        /// component added to it. It is only declared here, which is why gn checks it for null
        /// before disposing.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The background thread whose liveness gn checks. gn reads trd_run.IsAlive without a null
        /// check, so trd_run must be assigned before gn is called. Controls belong to the UI thread
        /// that created them, so code running on this thread must reach them through Invoke or
        /// BeginInvoke rather than directly.
        /// </summary>
        private System.Threading.Thread trd_run;
        /// <summary>
        /// The worker objects are fields so that their state outlives any single event handler and
        /// is shared between handlers. Each is null until assigned, so a handler that uses one must
        /// run after that object has been created.
        /// </summary>
        private t_Messager msg;
        private t_VOX vox;
        private t_GMesh gm;
        private t_MTgenerator mtGen;
        private t_Smoother smoother;
        private t_Simplifyer simper;
        /// <summary>
        /// DateTime is a value type, so until assigned this holds default(DateTime), which equals
        /// DateTime.MinValue rather than null. Subtracting it from DateTime.Now before assignment
        /// therefore yields a very large TimeSpan instead of throwing.
        /// </summary>
        private DateTime dt_start;

        /// <summary>
        /// If control creation fails, the new object never reaches the caller. The catch below is
        /// therefore the only place where resources already created for the form can be released.
        /// </summary>
        public Form1()
        {
            try
            {
                // The catch filter is the bare Exception type, so an exception of any type thrown
                // from here is caught below.
                InitializeComponent();
            }
            catch (Exception)
            {
                // Calls the base Form's Dispose(bool) directly with disposing set to true. This
                // releases the window handle, if one was created, and disposes child controls
                // already added to the form. Calling base instead of this.Dispose skips any
                // Dispose(bool) override declared in Form1.
                base.Dispose(true);
                // A bare throw rethrows the same exception object with its original stack trace,
                // so the caller still sees where InitializeComponent failed. Writing throw with
                // the caught variable would restart the trace at this line.
                throw;
            }
        }

        /// <summary>
        /// Teardown runs in a fixed order. First the component container is disposed, so the
        /// components registered in it stop working. Then the worker thread is aborted if it is
        /// still alive. Last, a collection is forced so memory dropped by the first two steps is
        /// reclaimed at once.
        /// </summary>
        private void gn()
        {
            // Only a non-null container is disposed, because components is a field that may never
            // have been assigned. Disposing it before touching the thread means registered
            // components are released before the thread is dealt with.
            if (components != null) components.Dispose();
            // IsAlive is true only after the thread has started and before it has ended, so a
            // thread that has finished or was never started is left alone. Abort raises a
            // ThreadAbortException inside the running thread, which can interrupt it at any point
            // in its work. Abort does not wait for the thread to end, and gn returns without
            // joining it.
            if (trd_run.IsAlive) trd_run.Abort();

            // GC.Collect forces a blocking collection of all generations, so objects that became
            // unreachable through the steps above are reclaimed now rather than on the runtime's
            // own schedule. Objects that need finalization are only queued by this collection and
            // their memory is freed by a later one.
            GC.Collect();
        }

    }


}
