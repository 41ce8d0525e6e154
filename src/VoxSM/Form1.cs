/*
 * Runs a desktop front end for a voxel-to-surface-mesh workflow: it loads and saves voxel and mesh
 * files, builds meshes from voxels, reconstructs, smooths, simplifies and scales them, and hands
 * temporary surfaces to the Tetview viewer. Form1_Load creates one shared t_Messager and passes it
 * by ref to every worker object. Long jobs run one at a time on the background thread trd_run,
 * which new_trd_run starts only after any running job has been aborted. A UI timer polls the
 * messager, prints its text, and once the thread has ended refreshes the status boxes and frees
 * helper handles. Before a job starts, getParameterValuesGUI copies the control values into gm,
 * smoother and simper.
 */
using VoxSM;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VoxSM
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The messager is created first because every worker constructor receives it by ref, so
        /// all of them write into the same message store that the timer reads.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            this.msg = new t_Messager();
            this.vox = new t_VOX(ref msg);
            this.gm = new t_GMesh(ref msg);
            this.mtGen = new t_MTgenerator(ref msg);
            this.smoother = new t_Smoother(ref msg);
            this.simper = new t_Simplifyer(ref msg);
            // This thread is created but never started, so trd_run is non-null from the start and
            // its IsAlive reports false until the first real job replaces it.
            this.trd_run = new System.Threading.Thread(new System.Threading.ThreadStart(msg.dummyMethod));

            // Both dialogs start in the "-IOfiles-" folder under the application's startup path.
            // They later follow the folder of the last file chosen.
            this.openFileDialog1.InitialDirectory = Application.StartupPath + "\\-IOfiles-";
            this.saveFileDialog1.InitialDirectory = Application.StartupPath + "\\-IOfiles-";

            // All reconstruct option groups start on "no change", so the first read gives 0 for
            // every fng_ flag.
            this.GUI_setAllReconstruct_noChange();

            // If the box was unchecked, setting it raises checkBox_Simp_useCosts_CheckedChanged,
            // which enables the cost-dependent controls and clears both FP boxes.
            this.checkBox_Simp_useCosts.Checked = true;

            // The tolerance is only written to the message log at startup.
            double geoTol = 1e-15;
            msg.add_mes("GLOBAL_GEO_TOL = " + geoTol.ToString() + "\n");
            msg.add_mes(".init VoxSM\n");
            // Starting the timer makes the init messages appear. The first tick then finds the
            // unstarted thread not alive and stops the timer again after printing them.
            this.start_timer_msg();
        }

        /// <summary>
        /// Closing needs two confirmations. The first asks whether to close at all. The second,
        /// asked only while a job runs, asks whether to abort it. Declining either sets e.Cancel,
        /// so the form stays open.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MessageBox.Show("really quit?\n\n -> unsafed data will be lost!\n", "confirm close", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }

            if (this.trd_run.IsAlive)
            {
                if (MessageBox.Show("abort running Thread?", "confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }

                // The worker is aborted without a Join here, and the form then goes on closing.
                this.trd_run.Abort();
            }
        }

        /// <summary>
        /// Drops the references held by the mesh generator, the smoother and the simplifyer. Called
        /// by the timer after each finished job and by initMESH before the mesh object is replaced,
        /// so these helpers do not keep old data reachable.
        /// </summary>
        private void freeDataHandles()
        {
            this.mtGen.freeHandles();
            this.smoother.freeHandles();

            // The simplifyer's mesh reference is cleared before its temporary data is freed.
            this.simper.gm = null;
            this.simper.freeTmpData();
        }

        private void gCCollectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GC.Collect();
        }

        /// <summary>
        /// Copies every processing parameter from the controls into gm, smoother and simper. The
        /// location string records the section being read, so a conversion error names it. If a
        /// text box fails to parse, for example "abc" in textBox_smoothN, Convert.ToInt32 throws,
        /// the box shows "-&gt; in:  Smooth", and the method returns false. Fields assigned before
        /// that point keep their new values.
        /// </summary>
        private bool getParameterValuesGUI()
        {
            string location="";
            try
            {
                // tab1 ------------------------------------------------------
                location = "fix RVE";
                this.gm.fixRVE = this.checkBox_fixRVE.Checked;
                this.gm.fixRVE_tol = Convert.ToDouble(this.textBox_fixRVEtol.Text);

                // tab2 ------------------------------------------------------
                location = "reconstruct RVE data";
                // Each three-way group maps to a flag: "get" gives 1, "free" gives -1, and
                // anything else gives 0. For example, radioButton_Vregs_free checked gives
                // fng_Vregs = -1.
                if (this.radioButton_Vregs_get.Checked) { this.gm.fng_Vregs=1; } else { if (this.radioButton_Vregs_free.Checked) { this.gm.fng_Vregs=-1; } else { this.gm.fng_Vregs=0; } }
                if (this.radioButton_Vneighs_get.Checked) { this.gm.fng_Vneighs=1; } else { if (this.radioButton_Vneighs_free.Checked) { this.gm.fng_Vneighs=-1; } else { this.gm.fng_Vneighs=0; } }
                if (this.radioButton_Vedgs_get.Checked) { this.gm.fng_Vedgs=1; } else { if (this.radioButton_Vedgs_free.Checked) { this.gm.fng_Vedgs=-1; } else { this.gm.fng_Vedgs=0; } }
                if (this.radioButton_Enodes_get.Checked) { this.gm.fng_Enodes=1; } else { if (this.radioButton_Enodes_free.Checked) { this.gm.fng_Enodes=-1; } else { this.gm.fng_Enodes=0; } }
                if (this.radioButton_Efaces_get.Checked) { this.gm.fng_Efaces=1; } else { if (this.radioButton_Efaces_free.Checked) { this.gm.fng_Efaces=-1; } else { this.gm.fng_Efaces=0; } }
                if (this.radioButton_areaNs_get.Checked) { this.gm.fng_areaNs=1; } else { if (this.radioButton_areaNs_free.Checked) { this.gm.fng_areaNs=-1; } else { this.gm.fng_areaNs=0; } }
                if (this.radioButton_sVabs_get.Checked) { this.gm.fng_FsKps=1; } else { if (this.radioButton_sVabs_free.Checked) { this.gm.fng_FsKps=-1; } else { this.gm.fng_FsKps=0; } }
                if (this.radioButton_GridData1_get.Checked) { this.gm.fng_Grid1=1; } else { if (this.radioButton_GridData1_free.Checked) { this.gm.fng_Grid1=-1; } else { this.gm.fng_Grid1=0; } }
                // The groups are reset right after reading, so a choice applies to one read. The
                // next call yields 0 for every flag unless the user selects again. The grid size
                // below is still reported under the "reconstruct RVE data" location.
                this.GUI_setAllReconstruct_noChange();
                                                                                                     
                // gridData surface
                this.gm.gridN_inp = Convert.ToInt32(this.textBox_Grid1n.Text);
                // When checked, the grid count is passed as a minimum rather than an exact value,
                // judging by the flag it sets.
                this.gm.gridN_asMin = this.checkBox_Grid1n.Checked;

                // smoothing
                location = "Smooth";
                this.smoother.N_iter = Convert.ToInt32(this.textBox_smoothN.Text);
                this.smoother.k_BP = Convert.ToDouble(this.textBox_smooth_kBP.Text);
                this.smoother.autoL = this.checkBox_smooth_lAuto.Checked;
                // lambda is parsed only when automatic lambda is off. With auto on, the lambda box
                // is never read, so its content cannot cause a conversion error.
                if (! this.smoother.autoL)
                {
                    this.smoother.lambda = Convert.ToDouble(this.textBox_smooth_lambda.Text);
                }
                this.smoother.skipDist = Convert.ToDouble(this.textBox_smooth_skipD.Text);
                // Each smoothing restriction comes from its own radio button. When neither button
                // is selected, both flags are false.
                this.smoother.r3p_only = this.radioButton_Smooth_r3pOnly.Checked;
                this.smoother.r2_only = this.radioButton_Smooth_r2Only.Checked;

                // stretch short edges
                location = "stretch short edges";
                // The three short-edge stretch values are parsed in order. The repetition count
                // must be an integer, while the other two accept decimals.
                this.smoother.SE_eLmax = Convert.ToDouble(this.textBox_SE_eLmax.Text);
                this.smoother.SE_factor = Convert.ToDouble(this.textBox_SE_fac.Text);
                this.smoother.SE_repetitions = Convert.ToInt32(this.textBox_SE_n.Text);


                // edge simplification heap -----------------------------
                location = "Simp::edgeHEAP";
                // These two flags come from checkboxes that clear each other in their
                // CheckedChanged handlers, so at most one of them is true here.
                this.simper.s_EH_edgesEdgesOnly = this.checkBox_Simp_eR3pOnly.Checked;
                this.simper.s_EH_edgesEdgesNot = this.checkBox_Simp_noEr3p.Checked;
                this.simper.s_EH_useCosts = this.checkBox_Simp_useCosts.Checked;
                this.simper.s_EH_inverseSort = this.checkBox_Simp_inverseSort.Checked;
                this.simper.s_EH_fixR4p = this.checkBox_Simp_fixR4p.Checked;
                this.simper.s_EH_FPr2 = this.checkbox_Simp_FPr2.Checked;
                this.simper.s_EH_FPr2flat = this.checkBox_Simp_FPr2Flat.Checked;
                this.simper.s_EH_FPr3p = this.checkBox_Simp_FPr3p.Checked;
                // The flat tolerance is parsed even when its text box is disabled, so it must hold
                // a valid number in every case.
                this.simper.s_EH_FPr2flatTol = Convert.ToDouble(this.textBox_Simp_FP_flatTol.Text);
                this.simper.s_EH_badFs = this.checkBox_Simp_badFsEH.Checked;
                this.simper.s_EH_r0cost = this.checkBox_Simp_r0cost.Checked;
                // Tests -------------------------------
                location = "Simp::Tests";
                this.simper.sT_FAmax = Convert.ToDouble(this.textBox_Simp_FAmax.Text);
                this.simper.sT_FAmin = Convert.ToDouble(this.textBox_Simp_FAmin.Text);
                this.simper.sT_foldingNumMin = Convert.ToDouble(this.textBox_Simp_foldingNumMin.Text);
                this.simper.sT_FQmin = Convert.ToDouble(this.textBox_Simp_FQmin.Text);
                this.simper.sT_lminlmed_Min = Convert.ToDouble(this.textBox_Simp_lminlmedMin.Text);
                this.simper.sT_lmed2A_Max = Convert.ToDouble(this.textBox_Simp_lmed2Amax.Text);
                this.simper.sT_eLmaxR3 = Convert.ToDouble(this.textBox_Simp_eLr3pMax.Text);
                this.simper.sT_eLmaxR4 = Convert.ToDouble(this.textBox_Simp_eLr4Max.Text);
                this.simper.sT_eLmaxFac = Convert.ToDouble(this.textBox_Simp_eLfac.Text);
                // Only this test limit is read as an integer. A decimal entry here fails with the
                // "Simp::Tests" location.
                this.simper.sT_hvEsMax = Convert.ToInt32(this.textBox_Simp_VsEsMax.Text);
                this.simper.sT_dThres = Convert.ToDouble(this.textBox_Simp_PCdMin.Text);
                this.simper.sT_dFac = Convert.ToDouble(this.textBox_Simp_PCfac.Text);
                this.simper.sT_errMax = Convert.ToDouble(this.textBox_Simp_errmax.Text);
                this.simper.sT_errMaxPores = Convert.ToDouble(this.textBox_Simp_errmaxPores.Text);
                this.simper.sT_sepCostsPores = this.checkBox_Simp_sepCostsPores.Checked;
                this.simper.sT_intersectionT = this.checkBox_Simp_IntersectionT.Checked;
                this.simper.sT_pinchCloseT = this.checkBox_Simp_PC.Checked;
                // The grid is needed when either geometric test is on. For example, intersection
                // off and pinch-close on gives true.
                this.simper.sT_needGrid = (this.simper.sT_intersectionT || this.simper.sT_pinchCloseT);
                this.simper.sSimp_runs = Convert.ToInt32(this.textBox_Simp_sRuns.Text);
            }
            catch (Exception e)
            {
                // The full exception text is shown together with the section name so the user can
                // find the bad field.
                MessageBox.Show(e.ToString() + "\n\n  -> in:  " + location, "error converting input data!");
                return (false);
            }
            
            return (true);
        }

        /// <summary>
        /// Resets colour and font for all existing text. The message box gets white 9 pt Courier
        /// New, and the voxel and mesh boxes get black 8.25 pt Courier New.
        /// </summary>
        private void unifyRTBcolorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox_message.SelectAll();
            Color c1 = System.Drawing.Color.White;
            richTextBox_message.SelectionColor = c1;
            System.Drawing.Font f1 = new Font("Courier New", 9.0f);
            richTextBox_message.SelectionFont = f1;

            richTextBox_VOX.SelectAll();
            Color c2 = System.Drawing.Color.Black;
            richTextBox_VOX.SelectionColor = c2;
            f1 = new Font("Courier New", 8.25f);
            richTextBox_VOX.SelectionFont = f1;

            richTextBox_MESH.SelectAll();
            Color c3 = System.Drawing.Color.Black;
            richTextBox_MESH.SelectionColor = c3;
            f1 = new Font("Courier New", 8.25f);
            richTextBox_MESH.SelectionFont = f1;
        }

        /// <summary>
        /// Selects the "nth" (no change) option in each of the eight reconstruct groups.
        /// getParameterValuesGUI maps that option to 0.
        /// </summary>
        private void GUI_setAllReconstruct_noChange()
        {
            this.radioButton_Vregs_nth.Checked = true;
            this.radioButton_Vneighs_nth.Checked = true;
            this.radioButton_Vedgs_nth.Checked = true;
            this.radioButton_Enodes_nth.Checked = true;
            this.radioButton_Efaces_nth.Checked = true;
            this.radioButton_areaNs_nth.Checked = true;
            this.radioButton_sVabs_nth.Checked = true;

            this.radioButton_GridData1_nth.Checked = true;
        }

        private void button_dataFNG_unselectAll_Click(object sender, EventArgs e)
        {
            GUI_setAllReconstruct_noChange();
        }

        /// <summary>
        /// CheckedChanged fires both when a button is checked and when it is unchecked. The Checked
        /// test restricts the coupling to selection, and the same holds for the two handlers below.
        /// </summary>
        private void radioButton_Enodes_get_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_Enodes_get.Checked) { RVEdataGUI_EdgesCouple(); }
        }

        private void radioButton_Efaces_get_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_Efaces_get.Checked) { RVEdataGUI_EdgesCouple(); }
        }

        private void radioButton_Vedgs_get_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_Vedgs_get.Checked) { RVEdataGUI_EdgesCouple(); }
        }

        /// <summary>
        /// Edge nodes, edge faces and vertex edges are built together: choosing "get" for one
        /// selects "get" for all three. Each check raises the other handlers, but the chain stops
        /// because selecting an already-checked button does not change it again.
        /// </summary>
        private void RVEdataGUI_EdgesCouple()
        {
            this.radioButton_Enodes_get.Checked = true;
            this.radioButton_Efaces_get.Checked = true;
            this.radioButton_Vedgs_get.Checked = true;
        }

        /// <summary>
        /// Choosing "get" for surface values also selects "get" for area normals. The reverse is
        /// not coupled.
        /// </summary>
        private void radioButton_sVabs_get_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_sVabs_get.Checked) { this.radioButton_areaNs_get.Checked = true; }
        }

        /// <summary>
        /// Every cost-related control follows the useCosts box. When costs are off, inverse sort
        /// and r0cost are cleared, FPr2Flat is cleared, and both FP boxes end checked. When costs
        /// are on, both FP boxes start unchecked.
        /// </summary>
        private void checkBox_Simp_useCosts_CheckedChanged(object sender, EventArgs e)
        {
            this.checkbox_Simp_FPr2.Enabled = this.checkBox_Simp_useCosts.Checked;
            this.checkBox_Simp_FPr3p.Enabled = this.checkBox_Simp_useCosts.Checked;

            this.panel_Simp_costs.Enabled = this.checkBox_Simp_useCosts.Checked;

            this.checkBox_Simp_inverseSort.Enabled = this.checkBox_Simp_useCosts.Checked;
            if (!this.checkBox_Simp_useCosts.Checked)
            {
                this.checkBox_Simp_inverseSort.Checked = false;

                // Unchecking and then checking leaves the box checked and raises CheckedChanged
                // even if it was already checked.
                this.checkBox_Simp_FPr3p.Checked = false;
                this.checkBox_Simp_FPr3p.Checked = true;

                // Setting this raises checkbox_Simp_FPr2_CheckedChanged when the value changes.
                // The Enabled lines above have already run, so that handler sees the current
                // useCosts state.
                this.checkbox_Simp_FPr2.Checked = true;
                this.checkBox_Simp_FPr2Flat.Checked = false;

                this.checkBox_Simp_r0cost.Checked = false;
            }
            else
            {
                this.checkbox_Simp_FPr2.Checked = false;
                this.checkBox_Simp_FPr3p.Checked = false;
            }
        }

        /// <summary>
        /// r0cost is enabled only when costs are used and FPr2 or FPr3p is checked. FPr2Flat is
        /// enabled only when costs are used and FPr2 is checked. Example: costs on, FPr2 off, FPr3p
        /// on enables r0cost, then disables and clears FPr2Flat.
        /// </summary>
        private void checkbox_Simp_FPr2_CheckedChanged(object sender, EventArgs e)
        {
            this.checkBox_Simp_r0cost.Enabled = ((this.checkbox_Simp_FPr2.Checked || this.checkBox_Simp_FPr3p.Checked) && this.checkBox_Simp_useCosts.Checked);
            this.checkBox_Simp_FPr2Flat.Enabled = (this.checkbox_Simp_FPr2.Checked && this.checkBox_Simp_useCosts.Checked);
            // Clearing the flat box raises its own handler, which disables the flat tolerance text
            // box.
            if (!this.checkBox_Simp_FPr2Flat.Enabled) { this.checkBox_Simp_FPr2Flat.Checked = false; }
        }

        private void checkBox_Simp_FPr2Flat_CheckedChanged(object sender, EventArgs e)
        {
            // The tolerance box is editable only while flat faces are selected.
            this.textBox_Simp_FP_flatTol.Enabled = this.checkBox_Simp_FPr2Flat.Checked;
        }

        /// <summary>
        /// "No r3p edges" and "r3p edges only" exclude each other, so checking one clears the
        /// other.
        /// </summary>
        private void checkBox_Simp_noEr3p_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_Simp_noEr3p.Checked) { this.checkBox_Simp_eR3pOnly.Checked = false; }
        }

        private void checkBox_Simp_eR3pOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_Simp_eR3pOnly.Checked) { this.checkBox_Simp_noEr3p.Checked = false; }
        }

        private void checkBox_Simp_sepCostsPores_CheckedChanged(object sender, EventArgs e)
        {
            // A separate pore error limit is editable only when pore costs are kept separate.
            this.textBox_Simp_errmaxPores.Enabled = this.checkBox_Simp_sepCostsPores.Checked;
        }

        /// <summary>
        /// Selecting solid GB disables and clears useCT, and enables the GB height box and the
        /// parameter button. Deselecting it reverses the enabled states but does not re-check
        /// useCT.
        /// </summary>
        private void checkBox_vm_solidGB_CheckedChanged(object sender, EventArgs e)
        {
            this.checkBox_vm_useCT.Enabled = ! this.checkBox_vm_solidGB.Checked;
            if (! this.checkBox_vm_useCT.Enabled) { this.checkBox_vm_useCT.Checked = false; }
            this.textBox_vm_hGB.Enabled = this.checkBox_vm_solidGB.Checked;
            this.button_vm_sGBparas.Enabled = this.checkBox_vm_solidGB.Checked;
        }

        private void button_vm_sGBparas_Click(object sender, EventArgs e)
        {
            // Shows or hides the GB parameter panel on each click.
            this.panel_vm_sGBparas.Visible = ! this.panel_vm_sGBparas.Visible;
        }

        /// <summary>
        /// Runs on the UI thread while the message timer is enabled. When the worker has ended, it
        /// stops the timer, refreshes every status box, and runs the end-of-job step once: it logs
        /// the elapsed marker, clears is_running and frees handles. If msg.callTV is set, it also
        /// opens the temporary surface in Tetview. While the worker runs, only the mesh status is
        /// refreshed, and only when printMstatus asks for it. In both cases pending messages are
        /// read and printed, so a finished job's last messages appear on the tick that stops the
        /// timer.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            string msg_mes = "";
            string msg_mtMes = "";
            string memo_String = "";

            msg_mes = "";

            // An unstarted or aborted thread also counts as not alive, so this branch also handles
            // the state after load and after an abort.
            if (! this.trd_run.IsAlive)
            {
                // trd_run stopped
                this.timer_msg.Stop();
                toolStripStatusLabel_msg.Text = "timer_msg: stopped";
                toolStripStatusLabel_msg.ForeColor = System.Drawing.Color.Black;

                toolStripStatusLabel_trd.Text = "trd_run: stopped";
                toolStripStatusLabel_trd.ForeColor = System.Drawing.Color.Black;

                // update status
                this.richTextBox_VoxStatus.Text = vox.statusString();
                this.richTextBox_MESHstatus.Text = gm.statusString();
                this.richTextBox_eHEAPstatus.Text = this.simper.statusString();
                // A red background marks that the simplifyer currently holds an edge heap.
                if (this.simper.isSet_eHeap)
                {
                    this.richTextBox_eHEAPstatus.BackColor = System.Drawing.Color.Red;
                }
                else
                {
                    this.richTextBox_eHEAPstatus.BackColor = System.Drawing.Color.White;
                }

                // is_running is set only by new_trd_run. Testing and clearing it here makes the
                // elapsed-time line and freeDataHandles run once per job, not on every idle tick.
                if (msg.is_running)
                {
                    this.msg.add_mes("# (" + Module1.cz(dt_start) + ")\n");
                    msg.is_running = false;

                    // free handles
                    this.freeDataHandles();
                }

                // call Tetview
                if (msg.callTV)
                {
                    // The viewer gets the mesh base name plus ".tmpSurf.smesh". For example,
                    // gm.filename "C:\d\m" gives "C:\d\m.tmpSurf.smesh".
                    callTetview(this.gm.filename + ".tmpSurf.smesh");
                    msg.callTV = false;

                    this.msg.add_mes("*Tetview called\n");
                }

            }
            else if (msg.printMstatus)
            {
                // refresh mesh-status
                this.richTextBox_MESHstatus.Text = gm.statusString();
                msg.printMstatus = false;
            }
            
            // get and print messages
            msg.readMsgMem(ref msg_mes, ref memo_String, ref msg_mtMes);

            // readMsgMem fills the three strings by ref. The memo replaces the status text on each
            // tick, while the other two are appended.
            this.textBox_memo.Text = memo_String;
        
            // Text is appended only when there is something new. Moving the selection to the end
            // and scrolling keeps the newest line visible.
            if (msg_mes != "")
            {
                this.richTextBox_message.AppendText(msg_mes);
                this.richTextBox_message.Select(this.richTextBox_message.Text.Length, 0);
                this.richTextBox_message.ScrollToCaret();
            }
            if (msg_mtMes != "")
            {
                this.richTextBox_MESH.AppendText(msg_mtMes);
                this.richTextBox_MESH.Select(this.richTextBox_MESH.Text.Length, 0);
                this.richTextBox_MESH.ScrollToCaret();
            }
        }

        /// <summary>
        /// Starts the timer only if it is stopped, so the status labels change once. The thread
        /// label turns red only when a job is actually running.
        /// </summary>
        private void start_timer_msg()
        {
            if (!this.timer_msg.Enabled)
            {
                this.timer_msg.Start();
                toolStripStatusLabel_msg.Text = "timer_msg runs";
                toolStripStatusLabel_msg.ForeColor = System.Drawing.Color.Red;

                if (this.trd_run.IsAlive)
                {
                    toolStripStatusLabel_trd.Text = "trd_run: runs";
                    toolStripStatusLabel_trd.ForeColor = System.Drawing.Color.Red;
                }
            }
        }

        /// <summary>
        /// Stops only the polling. A running worker keeps going, and the orange label shows that
        /// its messages are no longer displayed.
        /// </summary>
        private void stop_timer_msg()
        {
            this.timer_msg.Stop();
            toolStripStatusLabel_msg.Text = "timer_msg stopped";
            toolStripStatusLabel_msg.ForeColor = System.Drawing.Color.Black;

            if (this.trd_run.IsAlive)
            {
                toolStripStatusLabel_trd.Text = "trd_run: still running..?";
                toolStripStatusLabel_trd.ForeColor = System.Drawing.Color.DarkOrange;
            }
        }

        /// <summary>
        /// Toggles message polling from the menu.
        /// </summary>
        private void startStopMsgerToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            if (this.timer_msg.Enabled) { this.stop_timer_msg(); }
            else { this.start_timer_msg(); }
        }

        /// <summary>
        /// Keeps a single worker slot. A job starts only if none is running or the user confirms
        /// aborting the current one. If the user declines, the delegate is dropped and nothing
        /// starts.
        /// </summary>
        private void new_trd_run(System.Threading.ThreadStart delegate_instance)
        {
            if ((! trd_run.IsAlive) || abort_trd_run())
            {
                this.trd_run = new System.Threading.Thread(delegate_instance);
                this.msg.add_mes("\n# _ start at " + DateTime.Now.ToLongTimeString() + " >>\n");
                // dt_start is set just before Start, so the time logged at the end covers the
                // whole job.
                dt_start = DateTime.Now;
                this.trd_run.Start();
                // is_running is set after Start. This cannot race with the timer, because timer
                // ticks also run on this UI thread and cannot interleave with this method.
                this.msg.is_running = true;
                this.start_timer_msg();
            }
        }

        /// <summary>
        /// Aborts the current job after confirmation, or reports that none is running.
        /// </summary>
        private void sTOPTrdrunToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.trd_run.IsAlive)
            {
               abort_trd_run();
            }
            else
            {
                MessageBox.Show("trd_run  is not running.");
            }
        }

        /// <summary>
        /// Returns false when the user declines. After an abort, which waits for the worker to end,
        /// the status memo is cleared and the timer is restarted so the timer's end-of-job handling
        /// still runs.
        /// </summary>
        private bool abort_trd_run()
        {
            if (MessageBox.Show("abort Thread?", "confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
            {
                return (false);
            }
            this.trd_run.Abort();
            // Join blocks the UI until the worker has ended, so the following steps see a stopped
            // thread.
            this.trd_run.Join();
            this.msg.add_mes("\n# trd_run  aborted!  ");
            this.msg.status_memo = "";

            this.start_timer_msg();
            return (true);
        }

        // ### VOX ####################################################################################

        private void openvalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Offers .val files first, with an all-files fallback.
            openFileDialog1.Filter = "*.val|*.val|*.*|*.*";
            if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                // The folder is the file path up to the last directory separator. For example, "C:\d\a.val"
                // gives "C:\d". Both dialogs follow it.
                openFileDialog1.InitialDirectory = openFileDialog1.FileName.Substring(0, openFileDialog1.FileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
                this.saveFileDialog1.InitialDirectory = openFileDialog1.FileName.Substring(0, openFileDialog1.FileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar));

                // The voxel object is replaced before the filename is set, so readVal fills a
                // fresh t_VOX. A running job is aborted first; declining keeps it and its data.
                if (this.trd_run.IsAlive && !this.abort_trd_run()) { return; }
                this.initVOX();
                // The filename is set on the fresh t_VOX that readVal will run on.
                this.vox.filename = openFileDialog1.FileName;

                this.richTextBox_VOX.AppendText(Module1.cy(this.vox.filename + "\n"));
                this.richTextBox_VOX.Select(this.richTextBox_VOX.Text.Length, 0);
                this.richTextBox_VOX.ScrollToCaret();
                
                // start Thread ...
                this.new_trd_run(new System.Threading.ThreadStart(vox.readVal));

                // Switches to the first tab, where voxel output is shown.
                this.tabControl1.SelectedIndex = 0;
            }
        }

        private void savevalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "*.val|*.val|*.*|*.*";
            saveFileDialog1.DefaultExt = "val";
            // The save dialog is prefilled with the current voxel filename.
            this.saveFileDialog1.FileName = this.vox.filename;

            if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                openFileDialog1.InitialDirectory = saveFileDialog1.FileName.Substring(0, saveFileDialog1.FileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
                this.saveFileDialog1.InitialDirectory = saveFileDialog1.FileName.Substring(0, saveFileDialog1.FileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
                // The chosen name replaces the voxel filename before saveVal runs. A running job
                // is handled by new_trd_run's abort prompt.
                this.vox.filename = saveFileDialog1.FileName;

                this.richTextBox_VOX.AppendText(Module1.cy(this.vox.filename + "\n"));
                this.richTextBox_VOX.Select(this.richTextBox_VOX.Text.Length, 0);
                this.richTextBox_VOX.ScrollToCaret();

                // new Thread ...
                this.new_trd_run(new System.Threading.ThreadStart(vox.saveVal));
            }
        }

        // ### GMesh ##################################################################################

        private void openSMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same folder handling as the .val dialog, for .SMt mesh files.
            openFileDialog1.Filter = "*.SMt|*.SMt|*.*|*.*";
            if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                openFileDialog1.InitialDirectory = openFileDialog1.FileName.Substring(0, openFileDialog1.FileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
                this.saveFileDialog1.InitialDirectory = openFileDialog1.FileName.Substring(0, openFileDialog1.FileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar));

                if (this.trd_run.IsAlive && !this.abort_trd_run()) { return; }
                this.initMESH();
                this.gm.autoReconstruct = this.checkBox_autoReconGM.Checked;
                // With auto-reconstruct on, parameters must parse before loading. On failure the
                // method returns with the mesh already reinitialised and nothing loaded.
                if (gm.autoReconstruct && !this.getParameterValuesGUI()) { return; }

                // The mesh filename is stored without extension. For example, "C:\d\m.SMt" becomes
                // "C:\d\m". The temporary surface name used by the timer is built from this base.
                this.gm.filename = System.IO.Path.ChangeExtension(openFileDialog1.FileName, null);

                // new Thread
                this.new_trd_run(new System.Threading.ThreadStart(gm.loadSM));

                this.tabControl1.SelectedIndex = 1;
            }
        }

        private void saveSMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "*.SMt|*.SMt|*.*|*.*";
            saveFileDialog1.DefaultExt = "SMt";
            this.saveFileDialog1.FileName = this.gm.filename;
            if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                openFileDialog1.InitialDirectory = saveFileDialog1.FileName.Substring(0, saveFileDialog1.FileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
                this.saveFileDialog1.InitialDirectory = saveFileDialog1.FileName.Substring(0, saveFileDialog1.FileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar));

                this.gm.filename = System.IO.Path.ChangeExtension(saveFileDialog1.FileName, null);
                // The message log text is copied on the UI thread before the save job starts, so
                // the worker gets a string instead of touching the control.
                this.gm.tmpRTBcontent = this.richTextBox_message.Text;

                // new Thread
                this.new_trd_run(new System.Threading.ThreadStart(gm.saveSM));
            }
        }

        /// <summary>
        /// Copies the plot options into gm on the UI thread, then writes the temporary surface on
        /// the worker.
        /// </summary>
        private void button_smesh_Click(object sender, EventArgs e)
        {
            this.gm.hideRVE = this.checkBox_hideRVE.Checked;
            this.gm.MatOnly = this.checkBox_MatColorOnly.Checked;
            this.gm.regions_tmpSurf = this.checkBox_focalRegions.Checked;
            this.gm.excludeNull = this.checkBox_excludeNull.Checked;
            this.gm.callTV = this.checkBox_callTV.Checked;
            this.gm.smEdgesOnly = this.checkBox_smEdgesOnly.Checked;

            // With single-part plotting on, each line of the text box is passed as given.
            // Otherwise the field is null.
            if (this.checkBox_plotSinglePs.Checked) { this.gm.singlePartsText = this.textBox_plotSinglePs.Lines; }
            else { this.gm.singlePartsText = null; }

            // new Thread
            this.new_trd_run(new System.Threading.ThreadStart(gm.write_tmpSurf));
        }

        /// <summary>
        /// Single-part mode disables and clears "hide RVE" and "edges only". Leaving the mode
        /// re-enables them but does not restore their earlier values.
        /// </summary>
        private void checkBox_plotSinglePs_CheckedChanged(object sender, EventArgs e)
        {
            this.panel_selectPs.Enabled = this.checkBox_plotSinglePs.Checked;
            this.checkBox_hideRVE.Enabled = ! this.checkBox_plotSinglePs.Checked;
            this.checkBox_smEdgesOnly.Enabled = ! this.checkBox_plotSinglePs.Checked;
            if (this.checkBox_plotSinglePs.Checked)
            {
                this.checkBox_hideRVE.Checked = false;
                this.checkBox_smEdgesOnly.Checked = false;
            }
        }

        private void callTetviewsmesheleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Offers .smesh and .ele files together in one filter entry.
            openFileDialog1.Filter = "*.smesh;*.ele|*.smesh;*.ele|*.*|*.*";
            if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                this.callTetview(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Requires tetview-win.exe beside the application and shows a message instead if it is
        /// missing. The path is quoted and its backslashes become forward slashes, so
        /// "C:\d\m.smesh" is passed as "C:/d/m.smesh" in quotes.
        /// </summary>
        private void callTetview(string filepath)
        {
            string tvPath = Application.StartupPath + "\\tetview-win.exe";
            if (!System.IO.File.Exists(tvPath))
            {
                MessageBox.Show("~: '" + tvPath + "' not found.\n", "tetview not found!");
                return;
            }

            System.Diagnostics.Process.Start(tvPath, "\"" + filepath.Replace("\\", "/") + "\"");
        }

        // ### MENU ####################################################################################
        private void initVOX()
        {
            // mtGen receives the voxel object through setHandles, so its handles are released
            // before the voxel object is replaced.
            this.mtGen.freeHandles();

            this.vox = new t_VOX(ref msg);
            this.msg.add_mes(".init VOX\n");
            this.richTextBox_VoxStatus.Text = this.vox.statusString();
        }

        /// <summary>
        /// Proceeds on any answer other than No. It then aborts a running job if confirmed and
        /// replaces the voxel data.
        /// </summary>
        private void freeVOXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("unsafed data will be lost.", "confirm: free VOX", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.No)
            {
                if (this.trd_run.IsAlive && !this.abort_trd_run()) { return; }
                this.initVOX();
                this.start_timer_msg();
            }
        }

        /// <summary>
        /// Runs on the UI thread and appends the particle listing directly.
        /// </summary>
        private void sortByRegionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.richTextBox_VOX.AppendText(this.vox.printPartMat("particles: ", this.vox.particles));
            this.richTextBox_VOX.ScrollToCaret();
        }

        /// <summary>
        /// Same as the particle listing, for the materials collection.
        /// </summary>
        private void printMaterialsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.richTextBox_VOX.AppendText(this.vox.printPartMat("materials: ", this.vox.materials));
            this.richTextBox_VOX.ScrollToCaret();
        }

        private void matE5PartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The null material number is parsed from the toolbar text box before NullRegionNrs
            // runs on the worker.
            this.vox.maxNullValue = Convert.ToInt32(toolStripTextBox_NullVal.Text);
            this.richTextBox_VOX.AppendText("-> null  MatNr = " + this.vox.maxNullValue + "\n");
            this.richTextBox_VOX.ScrollToCaret();
            this.new_trd_run(new System.Threading.ThreadStart(this.vox.NullRegionNrs));
        }

        private void splitRegionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu check state decides whether the remark arrays are printed, and it is shown
            // in the confirmation text.
            this.vox.printAnsysRem = this.printANSYSarraysplitPnumsToolStripMenuItem.Checked;
            if (MessageBox.Show("print *Ansys,rem-origPartNums: " + this.vox.printAnsysRem, "split VOX:", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.Cancel)
            {
                this.richTextBox_VOX.AppendText("-> split regions ...\n");
                this.richTextBox_VOX.ScrollToCaret();
                this.new_trd_run(new System.Threading.ThreadStart(vox.splitRegions));
            }
        }

        // MESH ###############################################################
        private void initMESH()
        {
            this.freeDataHandles();

            this.gm = new t_GMesh(ref msg);
            this.simper = new t_Simplifyer(ref msg);
            this.msg.add_mes(".init MESH\n");
            this.richTextBox_MESHstatus.Text = this.gm.statusString();
        }

        private void freeMESHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same confirm-then-abort sequence as freeing voxels, applied to the mesh.
            if (MessageBox.Show("unsafed data will be lost.", "confirm: free MESH", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.No)
            {
                if (this.trd_run.IsAlive && !this.abort_trd_run()) { return; }
                this.initMESH();
                this.start_timer_msg();
            }
        }

        /// <summary>
        /// Reads the two menu options into mtGen and asks for confirmation. It then aborts any job,
        /// creates a new mesh, and optionally reads parameters. setHandles comes after initMESH so
        /// mtGen works on the new gm, not the replaced one.
        /// </summary>
        private void scanGridgenerateMeshByMTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mtGen.adjustEdges = this.adjustRVEEdgesToolStripMenuItem.Checked;
            mtGen.fairRVE = this.fairRVEBoundaryToolStripMenuItem.Checked;

            if (MessageBox.Show("scan Grid:\n> new MESH\n\nadjust Edges: " + this.mtGen.adjustEdges.ToString() + "\nfair RVE-B.: " + this.mtGen.fairRVE.ToString(), "confirm", MessageBoxButtons.OKCancel,MessageBoxIcon.Warning) != DialogResult.Cancel)
            {
                if (this.trd_run.IsAlive && !this.abort_trd_run()) { return; }
                this.initMESH();
                this.gm.autoReconstruct = this.checkBox_autoReconGM.Checked;
                if (gm.autoReconstruct && !this.getParameterValuesGUI()) { return; }

                this.mtGen.setHandles(ref vox, ref gm);

                this.new_trd_run(new System.Threading.ThreadStart(mtGen.scanGrid));

                this.tabControl1.SelectedIndex = 1;
                // Shows the mesh tab and its first sub-tab while the grid scan runs.
                this.tabControl2.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Parameters are read first, and a conversion error cancels the job. The reset of the
        /// radio groups during reading does not affect gm.fng_Grid1, which keeps the value read, so
        /// the check below still sees a grid-create request.
        /// </summary>
        private void button_reconstructGM_Click(object sender, EventArgs e)
        {
            if (!this.getParameterValuesGUI()) { return; }
            this.new_trd_run(new System.Threading.ThreadStart(gm.reconstructGM));

            if (this.gm.fng_Grid1 == 1) // gridData: create
            {
                this.tabControl2.SelectedIndex = 0;
            }
        }

        private void scaleModel1e6umToolStripMenuItem_Click(object sender, EventArgs e)
        {
            double scaleF;
            try
            {
                // A factor that does not parse is reported with the exception text, and nothing is
                // scaled.
                scaleF = Convert.ToDouble(this.toolStripTextBox_GMscaleFac.Text);
            }
            catch (Exception f)
            {
                MessageBox.Show(f.ToString());
                return;
            }

            // The edge heap is freed before scaling, which keeps it from outliving the geometry it
            // was built on. A running job is aborted first, as it works on the same mesh.
            if (this.trd_run.IsAlive && !this.abort_trd_run()) { return; }
            // Local alias for the simplifyer that is checked and freed below.
            t_Simplifyer simp = this.simper;
            if (simp.isSet_eHeap)
            {
                simp.freeHeap();
            }

            this.msg.status_memo = "scaling GM..";
            // Scaling runs on the UI thread, not on trd_run. Restarting the timer afterwards
            // prints its messages.
            this.gm.scaleGM(scaleF);
            this.start_timer_msg();
        }

        private void memoryUsageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            textBox_memo.Text = "get memory usage..";
            // Refreshing the status strip paints the placeholder text before the blocking memory
            // queries run on the UI thread.
            this.statusStrip1.Refresh();

            gm.getMemoryUsage();
            this.simper.getMemoryUsage();

            // The timer shows the results that the two memory queries put into the message store.
            this.start_timer_msg();
        }


 
        
    }


}
