/*
 * Menu and button handlers of the main form that run analysis, smoothing, edge-heap
 * simplification, tetgen and volume-mesh export on the shared model gm. Quick jobs run on the UI
 * thread: a status text is written and the status strip repainted before the call blocks. Longer
 * jobs are wrapped as ThreadStart delegates and handed to new_trd_run, so the handler returns at
 * once. Before starting, many handlers assign gm to simper or smoother and stop if
 * getParameterValuesGUI returns false.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace VoxSM
{
    public partial class Form1 : Form
    {
        /////////////////
        // analyze gm  //
        /////////////////

        private void getStatisticsToolStripMenuItem_Click(object sender, EventArgs e) {
            textBox_memo.Text = "get Fs Stats..";
            // Repainting here lets the status text show before gm.getStatistics holds the UI
            // thread.
            statusStrip1.Refresh();
            // The only difference from the detail handler below is this false argument; that one
            // passes true.
            gm.getStatistics(false);
            start_timer_msg();
        }

        private void getFsStatisticsDetailToolStripMenuItem_Click(object sender, EventArgs e) {
            textBox_memo.Text = "get Fs Stats..";
            statusStrip1.Refresh();
            gm.getStatistics(true);
            start_timer_msg();
        }

        private void getEdgesstatisticsToolStripMenuItem_Click(object sender, EventArgs e) {
            // Edge statistics need gm.isSet_Enodes; without it the user is told to reconstruct
            // first and nothing runs.
            if (!gm.isSet_Enodes) {
                MessageBox.Show("edges are not set.  -> do reconstruct 1st!");
                return;
            }
            textBox_memo.Text = "get Es Stats..";
            statusStrip1.Refresh();
            gm.print_eLs();
            start_timer_msg();
        }

        private void getParticlesurfacesToolStripMenuItem_Click(object sender, EventArgs e) {
            textBox_memo.Text = "get Particles-Surfaces..";
            statusStrip1.Refresh();
            gm.getPartSurfs();
            start_timer_msg();
        }

        private void printParticlesToolStripMenuItem_Click(object sender, EventArgs e) {
            // Particle and material printing differ only in the first argument: false here, true
            // in the handler below.
            gm.getPartList_sorted(false, true);
            start_timer_msg();
        }

        private void printMaterialsToolStripMenuItem_Click_1(object sender, EventArgs e) {
            gm.getPartList_sorted(true, true);
            start_timer_msg();
        }

        private void checkFsIntersectToolStripMenuItem_Click(object sender, EventArgs e) {
            // Returns before any thread starts when getParameterValuesGUI returns false.
            if (!getParameterValuesGUI()) { return; }
            // The test runs on a worker thread, so no start_timer_msg follows here.
            ThreadStart ts = new ThreadStart(gm.testFs_intersect);
            new_trd_run(ts);
        }

        private void checkVsPinchCloseToolStripMenuItem_Click(object sender, EventArgs e) {
            if (!getParameterValuesGUI()) { return; }
            // The pinch-close test takes its distance threshold from simper.sT_dThres, copied only
            // after the parameter check has passed.
            gm.pc_dmin = simper.sT_dThres;   // use same crit as in Simplifyer-class
            ThreadStart ts = new ThreadStart(gm.testVs_pinchclose);
            new_trd_run(ts);
        }

        private void countBadFsToolStripMenuItem_Click(object sender, EventArgs e) {
            if (!getParameterValuesGUI()) { return; }
            // timer_msg is stopped during the synchronous report; start_timer_msg at the end
            // restarts it.
            timer_msg.Stop(); //no warn
            // simper must point at the current gm before it can report on it.
            simper.gm = gm;
            textBox_memo.Text = "count bad Fs..";
            statusStrip1.Refresh();
            // Passing false counts bad faces; the report handler below passes true for the full
            // listing.
            simper.report_badFs(false);
            start_timer_msg();
        }

        private void reportBadFsToolStripMenuItem_Click(object sender, EventArgs e) {
            if (!getParameterValuesGUI()) { return; }
            timer_msg.Stop(); //no warn
            simper.gm = gm;
            textBox_memo.Text = "get bad Fs..";
            statusStrip1.Refresh();
            simper.report_badFs(true);
            start_timer_msg();
        }


        ////////////////////////
        // GM-Smooth Sub-form //
        ////////////////////////

        private void button_smooth_do_Click(object sender, EventArgs e) {
            smoother.gm = gm;
            if (!getParameterValuesGUI()) { return; }
            // Any edge heap built in simper is freed before the smoothing thread starts.
            if (simper.isSet_eHeap) { simper.freeHeap(); }
            ThreadStart ts = new ThreadStart(smoother.doSmoothN);
            new_trd_run(ts);
            // Switching to the first page of tabControl2 happens while the worker thread is
            // already running.
            tabControl2.SelectedIndex = 0;
        }

        private void button_stretchShortEdges_Click(object sender, EventArgs e) {
            smoother.gm = gm;
            if (!getParameterValuesGUI()) { return; }
            if (simper.isSet_eHeap) { simper.freeHeap(); }
            ThreadStart ts = new ThreadStart(smoother.stretch_shortEdges);
            new_trd_run(ts);
            tabControl2.SelectedIndex = 0;
        }


        ////////////////////////
        // Simp-Heap Sub-form //
        ////////////////////////

        private void button_Simp_builtHeap_Click(object sender, EventArgs e) {
            // Building over an existing heap needs confirmation; Cancel aborts and leaves the heap
            // as it is.
            if (simper.isSet_eHeap) { 
                if (MessageBox.Show("free Edge-Heap?", "confirm", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) { return; }
            }
            simper.gm = gm;
            if (!getParameterValuesGUI()) { return; }
            ThreadStart ts = new ThreadStart(simper.build_eHeap);
            new_trd_run(ts);
            tabControl2.SelectedIndex = 0;
        }

        private void button_Simp_freeHeap_Click(object sender, EventArgs e) {
            // Returns silently when no heap exists, without asking.
            if (!simper.isSet_eHeap) { return; }
            if (MessageBox.Show("free Edge-Heap?", "confirm", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) { return; }
            simper.freeHeap();
            start_timer_msg();
        }

        private void button_Simp_contractHeap_Click(object sender, EventArgs e) {
            // Contraction needs a heap from the build handler; without one the job stops here.
            if (!simper.isSet_eHeap) {
                MessageBox.Show("Edge-Heap is not set.", "job will be aborted.");
                return;
            }
            if (MessageBox.Show("contract Edge-Heap?", 
                "confirm", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) { return; }
            simper.gm = gm; 
            if ( !getParameterValuesGUI() ) { return; }
            ThreadStart ts = new ThreadStart(simper.contract_eHeap);
            new_trd_run(ts);
            tabControl2.SelectedIndex = 0;
        }


        ////////////////////
        // TG Sub-form    //
        ////////////////////

        private void button_TG_cmd_Click(object sender, EventArgs e) {
            // /K keeps the console open after changing into the application folder.
            System.Diagnostics.Process.Start("cmd.exe","/K cd \"" + Application.StartupPath + "\"");
        }

        private void button_TG_openfile_Click(object sender, EventArgs e) {
            openFileDialog1.Filter = "*.smesh;*.ele|*.smesh;*.ele|*.*|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.Cancel) { return; }
            textBox_TG_infpath.Text = Module1.cy(openFileDialog1.FileName);
        }

        private void button_TG_stdFN_Click(object sender, EventArgs e) {
            // Default tetgen input is the model file name with ".tmpSurf.smesh" appended.
            textBox_TG_infpath.Text = Module1.cy(gm.filename + ".tmpSurf.smesh");   //std filename
        }

        private void button_TG_go_Click(object sender, EventArgs e) {
            // tetgen.exe is expected in the application's startup folder.
            string tgexe = Application.StartupPath + "\\" + "tetgen.exe";
            if (!File.Exists(tgexe)) {
                MessageBox.Show("~: '" + tgexe + "' does not exist.","tetgen not found!");
                return;
            }

            // Strips line breaks the multiline path box may hold; "\n " goes first so a space
            // following the break is also dropped, e.g. "C:\dir\n a.smesh" becomes
            // "C:\dira.smesh".
            string s_d = textBox_TG_infpath.Text.Replace("\n ", "").Replace("\n", "");

            string s_p = " " + textBox_TG_switches.Text;
            string s_o="";
            // Unless console output is chosen, tetgen output is redirected next to the input; for
            // s_d "m.smesh" it goes to "m.smesh.TGout.txt".
            if (!radioButton_TG_outCmdW.Checked) {s_o = " > \"" + s_d + ".TGout.txt\"";   }

            string s_cmdfn = s_d + ".TG.bat";
            // The batch file "m.smesh.TG.bat" (for the same example) is rewritten on each run; the
            // exe and input paths are quoted so spaces survive.
            StreamWriter w = new StreamWriter(s_cmdfn);
            w.WriteLine("::created by VoxSM");
            w.WriteLine();
            w.WriteLine("\"" + tgexe + "\"" + s_p + " \"" + s_d + "\"" + s_o);
            w.WriteLine();
            w.WriteLine();
            w.WriteLine("::wait");
            // The trailing @cmd keeps the window open after tetgen finishes.
            w.WriteLine("@cmd");
            w.Close();

            // The .bat is started through the shell and not waited on; the form stays responsive.
            System.Diagnostics.Process.Start(s_cmdfn);

        }


        ////////////////////////
        // Volume-Mesh Sub-form
        ////////////////////////

        private void button_vm_partVols_ele_Click(object sender, EventArgs e) {
            openFileDialog1.Filter = "*.ele|*.ele|*.*|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.Cancel) { return; }
            t_VolumeMeshConverter vme = new t_VolumeMeshConverter(ref msg,ref gm);
            // Passing null to ChangeExtension drops only the last extension, e.g. "a\mesh.1.ele"
            // gives "a\mesh.1".
            vme.h_filename = Path.ChangeExtension(openFileDialog1.FileName, null);   //remove file-ext
            ThreadStart ts = new ThreadStart(vme.getPartVols_ele);
            new_trd_run(ts);
            tabControl1.SelectedIndex = 1;
            tabControl2.SelectedIndex = 0;
        }


        private void button_vm_convertEle_Click(object sender, EventArgs e) {
            openFileDialog1.Filter = "*.ele|*.ele|*.*|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.Cancel) { return; }
            t_VolumeMeshConverter vme = new t_VolumeMeshConverter(ref msg, ref gm);
            string filename = Path.ChangeExtension(openFileDialog1.FileName, null);   //remove file-ext
            vme.h_filename = filename;
            // Header text and the material-only flag are set, and the thread started, only when
            // createAnsysFolder returns true.
            if ( vme.createAnsysFolder(filename) ) {
                vme.win_header = richTextBox_vm_winHeader.Text;
                vme.matonly = checkBox_vm_matOnly.Checked;
                ThreadStart ts = new ThreadStart(vme.writeWIN_TG);
                new_trd_run(ts);
            }
        }

        private void button_vm_gm_Click(object sender, EventArgs e) {
            t_VolumeMeshConverter vme = new t_VolumeMeshConverter(ref msg, ref gm);
            // Export stops if the output folder for gm.filename cannot be created.
            if (vme.createAnsysFolder(gm.filename) == false) { return; }
            vme.h_filename = gm.filename;
            vme.win_header = richTextBox_vm_winHeader.Text;
            vme.matonly = checkBox_vm_matOnly.Checked;
            vme.useCT = checkBox_vm_useCT.Checked;
            ThreadStart ts;
            // Without the solid-GB option the plain writer runs; otherwise every GB setting is
            // parsed first.
            if (!checkBox_vm_solidGB.Checked) { 
                ts = new ThreadStart(vme.writeWIN_GM); 
            } else { 
                // A parse failure shows the exception and returns before any thread starts; values
                // parsed before the failing field stay assigned on vme and gm.
                try {
                    vme.hGB = Convert.ToDouble(textBox_vm_hGB.Text);
                    gm.gridN_inp = Convert.ToInt32(textBox_Grid1n.Text);
                    gm.gridN_asMin = checkBox_Grid1n.Checked;
                    vme.hmin_P_rel = Convert.ToDouble(textBox_vm_sGB_hmin.Text);
                    vme.hmax_P_rel = Convert.ToDouble(textBox_vm_sGB_hmax.Text);
                    vme.minh_P_rel = Convert.ToDouble(textBox_vm_sGB_MINh.Text);
                    vme.dh_P_rel = Convert.ToDouble(textBox_vm_sGB_dh.Text);
                    vme.de_P_rel = Convert.ToDouble(textBox_vm_sGB_de.Text);
                    vme.NmaxP = (int)Convert.ToInt32(textBox_vm_sGB_Nmax.Text);
                } catch (Exception e2) {
                    MessageBox.Show(e2.ToString()); return;
                }
                ts = new ThreadStart(vme.writeWIN_GM_pGB); 
            }
            new_trd_run(ts);
        }

        private void button_vm_CTcorrect_Click(object sender, EventArgs e) {
            // Toggles the CT-correction panel; the actual work is in the handler below.
            panel_CTcorr.Visible = !panel_CTcorr.Visible;
        }

        private void button_vm_CTcorrect_do_Click(object sender, EventArgs e) {
            t_VolumeMeshConverter vme = new t_VolumeMeshConverter(ref msg, ref gm);
            saveFileDialog1.Filter = "*.win|*.win|*.*|*.*";
            saveFileDialog1.DefaultExt = "win";
            saveFileDialog1.FileName = "correct_CT";
            if (saveFileDialog1.ShowDialog() == DialogResult.Cancel) { return; } 
            // The panel is hidden only when correctCT reports success; on failure it stays open
            // with its input lines.
            if ( vme.correctCT(richTextBox_CTcorr.Lines, saveFileDialog1.FileName) ) { 
                MessageBox.Show("-> done.\n\nwritten to:\n" + saveFileDialog1.FileName); 
                panel_CTcorr.Visible = false;
            }
        }

        private void testDebugToolStripMenuItem_Click(object sender, EventArgs e) {
            bool t = true;
            MessageBox.Show(t.ToString());
        }

        private void groupBox6_Enter(object sender, EventArgs e) {

        }

        private void textBox_smooth_skipD_TextChanged(object sender, EventArgs e)   {    }

        private void textBox_smooth_kBP_TextChanged(object sender, EventArgs e)   {    }

        private void textBox_Simp_FAmax_TextChanged(object sender, EventArgs e)   {    }
    }
}
