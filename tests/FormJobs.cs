/*
 * Drives the program's main form through its private fields and handlers, reached by reflection,
 * and pumps the message loop so handlers and timers run on the test thread. Answer installs a
 * timer that closes modal boxes while the UI thread waits in them. The tests cover start-up state,
 * how radio and check boxes couple, how parameters reach the worker objects, menu handlers, and
 * how a running job blocks replacing the data.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using ThreadState = System.Threading.ThreadState;
using VoxSM;
using Xunit;

// The main window as the program starts it (Load wired by the designer), driven through its controls.
// Classes that show boxes share a collection, so no two threads draw at once.
[Collection("boxes")]
public class FormJobs : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance per test, so each test gets a fresh form; Dispose only hides it.
    /// </summary>
    readonly Form1 f = new Form1();

    /// <summary>
    /// Showing the form and pumping lets Load and the first timer ticks run before any test body.
    /// </summary>
    public FormJobs() { f.Show(); Pump(100); }
    public void Dispose() { f.Hide(); }

    static void Pump(int ms)
    {
        // DoEvents runs pending handlers and timer ticks, and the short sleep keeps the loop from
        // spinning.
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
    }
    /// <summary>
    /// If no field has this name, GetField returns null and the call fails with a
    /// NullReferenceException.
    /// </summary>
    T C<T>(string name) { return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f); }
    CheckBox Box(string name) { return C<CheckBox>(name); }
    RadioButton Radio(string name) { return C<RadioButton>(name); }
    /// <summary>
    /// Exceptions thrown by the handler arrive wrapped in a TargetInvocationException.
    /// </summary>
    object Call(string name, params object[] args) { return typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args); }
    // answers each box with this caption while the UI thread waits in it (Mono shows boxes as forms):
    // OK presses a file dialog's accept button, any other result closes a message box with it
    internal static Timer Answer(string caption, DialogResult r)
    {
        // A Forms Timer ticks on the UI thread, so it still fires while a modal box runs its own
        // loop on that thread.
        Timer t = new Timer { Interval = 50 };
        t.Tick += (s, e) =>
        {
            foreach (Form b in Application.OpenForms)
                if (b.Text == caption && b.Modal)
                {
                    // Setting DialogResult on a modal form closes it, and the break handles at
                    // most one box per tick.
                    if (r == DialogResult.OK) ((IButtonControl)b.AcceptButton).PerformClick(); else b.DialogResult = r;
                    break;
                }
        };
        t.Start();
        // Returning the timer lets callers wrap it in using, since disposing it stops further
        // ticks.
        return t;
    }
    bool GetParameterValuesGUI() { return (bool)typeof(Form1).GetMethod("getParameterValuesGUI", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null); }

    /// <summary>
    /// These are the radio groups for the reconstruct flags; each has an _nth button, and some also
    /// have _get and _free.
    /// </summary>
    static readonly string[] groups = { "Vregs", "Vneighs", "Vedgs", "Enodes", "Efaces", "areaNs", "sVabs", "GridData1" };

    [Fact]
    public void Start_LoadsWorkersAndDrainsTheLogThroughTheTimer()
    {
        Assert.NotNull(C<t_GMesh>("gm"));
        // Waits long enough for several 50 ms ticks after start-up.
        Pump(800);
        // the timer handed the start messages to the log and, with no job, stopped itself
        Assert.Contains(".init VoxSM", C<RichTextBox>("richTextBox_message").Text);
        Assert.False(C<Timer>("timer_msg").Enabled);
        Assert.Equal("trd_run: stopped", C<ToolStripStatusLabel>("toolStripStatusLabel_trd").Text);
        foreach (string g in groups) Assert.True(Radio("radioButton_" + g + "_nth").Checked, g);
        Assert.True(Box("checkBox_Simp_useCosts").Checked);
    }

    [Fact]
    public void GetParameterValuesGUI_HandsFlagsAndValuesToTheWorkers()
    {
        Radio("radioButton_Vregs_get").Checked = true;
        Radio("radioButton_Vneighs_free").Checked = true;
        Radio("radioButton_GridData1_get").Checked = true;
        Box("checkBox_fixRVE").Checked = true;
        C<TextBox>("textBox_fixRVEtol").Text = "0.25";
        C<TextBox>("textBox_SE_n").Text = "3";
        Box("checkBox_Simp_PC").Checked = true;
        Box("checkBox_Simp_IntersectionT").Checked = false;
        Box("checkBox_smooth_lAuto").Checked = true;
        C<TextBox>("textBox_smooth_lambda").Text = "not read with auto lambda";

        // Per the asserts, get maps to 1, free to -1 and an untouched group to 0.
        Assert.True(GetParameterValuesGUI());
        t_GMesh gm = C<t_GMesh>("gm");
        Assert.Equal(1, gm.fng_Vregs);
        Assert.Equal(-1, gm.fng_Vneighs);
        Assert.Equal(0, gm.fng_Enodes);
        Assert.Equal(1, gm.fng_Grid1);
        // read once: the radios fall back to "nth"
        foreach (string g in groups) Assert.True(Radio("radioButton_" + g + "_nth").Checked, g);
        Assert.True(gm.fixRVE);
        Assert.Equal(0.25, gm.fixRVE_tol);
        Assert.Equal(3, C<t_Smoother>("smoother").SE_repetitions);
        t_Simplifyer simper = C<t_Simplifyer>("simper");
        Assert.True(simper.s_EH_useCosts);
        Assert.True(simper.sT_needGrid);   // pinch-close alone asks for the grid
        // Clearing pinch-close alone turns sT_needGrid off again on the next read, given the
        // intersection test box stays cleared.
        Box("checkBox_Simp_PC").Checked = false;
        Assert.True(GetParameterValuesGUI());
        Assert.False(simper.sT_needGrid);
    }

    [Fact]
    public void ReconstructRadios_CoupleEdgesAndKpsToAreaNormals()
    {
        // Choosing get for face edges pulls edge nodes and vertex edges to get as well.
        Radio("radioButton_Efaces_get").Checked = true;
        Pump(50);
        Assert.True(Radio("radioButton_Enodes_get").Checked);
        Assert.True(Radio("radioButton_Vedgs_get").Checked);
        Radio("radioButton_sVabs_get").Checked = true;
        Pump(50);
        Assert.True(Radio("radioButton_areaNs_get").Checked);
        // unselect all returns every group to "nth"
        typeof(Form1).GetMethod("button_dataFNG_unselectAll_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
        Pump(50);
        foreach (string g in groups) Assert.True(Radio("radioButton_" + g + "_nth").Checked, g);
    }

    [Fact]
    public void SimplifyOptions_FollowUseCostsAndExcludeEachOther()
    {
        // With costs off, the two FPr options are checked and the cost-only options are cleared
        // and disabled.
        Box("checkBox_Simp_useCosts").Checked = false;
        Assert.True(Box("checkBox_Simp_FPr3p").Checked);
        Assert.True(Box("checkbox_Simp_FPr2").Checked);
        Assert.False(Box("checkBox_Simp_inverseSort").Checked || Box("checkBox_Simp_inverseSort").Enabled);
        Assert.False(Box("checkBox_Simp_FPr2Flat").Checked || Box("checkBox_Simp_FPr2Flat").Enabled);
        Assert.False(Box("checkBox_Simp_r0cost").Enabled);
        Assert.False(C<Panel>("panel_Simp_costs").Enabled);
        Box("checkBox_Simp_useCosts").Checked = true;
        Assert.False(Box("checkBox_Simp_FPr3p").Checked || Box("checkbox_Simp_FPr2").Checked);
        Box("checkbox_Simp_FPr2").Checked = true;
        Assert.True(Box("checkBox_Simp_FPr2Flat").Enabled && Box("checkBox_Simp_r0cost").Enabled);
        Box("checkBox_Simp_FPr2Flat").Checked = true;
        Assert.True(C<TextBox>("textBox_Simp_FP_flatTol").Enabled);
        Box("checkbox_Simp_FPr2").Checked = false;
        Assert.False(Box("checkBox_Simp_FPr2Flat").Checked);

        // The noEr3p and eR3pOnly boxes clear each other, whichever is checked last.
        Box("checkBox_Simp_noEr3p").Checked = true;
        Box("checkBox_Simp_eR3pOnly").Checked = true;
        Assert.False(Box("checkBox_Simp_noEr3p").Checked);
        Box("checkBox_Simp_noEr3p").Checked = true;
        Assert.False(Box("checkBox_Simp_eR3pOnly").Checked);
    }

    [Fact]
    public void SolidGBAndSingleParts_DisableWhatCannotBeCombined()
    {
        Box("checkBox_vm_useCT").Checked = true;
        // Solid grain boundaries clear and disable useCT and enable their own thickness and
        // parameter controls.
        Box("checkBox_vm_solidGB").Checked = true;
        Assert.False(Box("checkBox_vm_useCT").Checked || Box("checkBox_vm_useCT").Enabled);
        Assert.True(C<TextBox>("textBox_vm_hGB").Enabled && C<Button>("button_vm_sGBparas").Enabled);
        Box("checkBox_vm_solidGB").Checked = false;
        Assert.True(Box("checkBox_vm_useCT").Enabled);

        Box("checkBox_hideRVE").Checked = true;
        Box("checkBox_smEdgesOnly").Checked = true;
        Box("checkBox_plotSinglePs").Checked = true;
        Assert.False(Box("checkBox_hideRVE").Checked || Box("checkBox_hideRVE").Enabled);
        Assert.False(Box("checkBox_smEdgesOnly").Checked || Box("checkBox_smEdgesOnly").Enabled);
        Assert.True(C<Panel>("panel_selectPs").Enabled);
    }

    [Fact]
    public void ProtocolAndDataMenus_ToggleTheTimer_UnifyColours_ReplaceTheData()
    {
        // Each menu click flips the timer, starting from the stopped state after start-up.
        Pump(800);   // the start messages are drained and the timer has stopped
        Call("startStopMsgerToolStripMenuItem_Click_1", null, EventArgs.Empty);
        Assert.True(C<Timer>("timer_msg").Enabled);
        Call("startStopMsgerToolStripMenuItem_Click_1", null, EventArgs.Empty);
        Assert.False(C<Timer>("timer_msg").Enabled);

        RichTextBox log = C<RichTextBox>("richTextBox_message");
        // The whole log is coloured red first, so the white that comes back shows the unify
        // handler recoloured it.
        log.SelectAll(); log.SelectionColor = System.Drawing.Color.Red;
        Call("unifyRTBcolorsToolStripMenuItem_Click", null, EventArgs.Empty);
        log.Select(0, 1);
        // Colours are compared by ARGB because Color equality also compares the name.
        Assert.Equal(System.Drawing.Color.White.ToArgb(), log.SelectionColor.ToArgb());

        t_VOX vox = C<t_VOX>("vox"); t_GMesh gm = C<t_GMesh>("gm");
        gm.addVertex(new t_Vector(1, 2, 3));
        Call("initVOX"); Call("initMESH");
        Assert.NotSame(vox, C<t_VOX>("vox"));
        Assert.Empty(C<t_GMesh>("gm").vertices);
        // The status text shows the fresh mesh with no vertices.
        Assert.StartsWith("path\\file\nvertices: 0", C<RichTextBox>("richTextBox_MESHstatus").Text);
    }

    [Fact]
    public void JobRunning_DecliningTheAbortKeepsTheJobsVoxAndMesh()
    {
        // A unique temporary directory keeps parallel or repeated runs apart.
        string dir = Path.Combine(Path.GetTempPath(), "fj_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "a.val"), "1 1 1 1\n0\n");
        File.WriteAllText(Path.Combine(dir, "a.SMt"), "0\n");
        ManualResetEvent end = new ManualResetEvent(false);
        // This thread blocks on the event, so while it is assigned to trd_run the form sees a job
        // running.
        Thread job = new Thread(() => end.WaitOne()) { IsBackground = true };   // ends with the host if an assert fails first
        job.Start();
        typeof(Form1).GetField("trd_run", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, job);
        t_VOX vox = C<t_VOX>("vox"); t_GMesh gm = C<t_GMesh>("gm");
        gm.addVertex(new t_Vector(1, 2, 3));
        C<ToolStripTextBox>("toolStripTextBox_GMscaleFac").Text = "2";
        OpenFileDialog open = C<OpenFileDialog>("openFileDialog1");
        // One timer per caption: Open accepts the file dialog, "confirm" is answered No, and the
        // free confirmations Yes. Per the asserts below, the job, the voxel grid and the mesh all
        // stay as they were.
        using (Answer("Open", DialogResult.OK)) using (Answer("confirm", DialogResult.No))
        using (Answer("confirm: free VOX", DialogResult.Yes)) using (Answer("confirm: free MESH", DialogResult.Yes))
        {
            open.InitialDirectory = dir; open.FileName = Path.Combine(dir, "a.val");
            Call("openvalToolStripMenuItem_Click", null, EventArgs.Empty);
            open.InitialDirectory = dir; open.FileName = Path.Combine(dir, "a.SMt");
            Call("openSMToolStripMenuItem_Click", null, EventArgs.Empty);
            Call("freeVOXToolStripMenuItem_Click", null, EventArgs.Empty);
            Call("freeMESHToolStripMenuItem_Click", null, EventArgs.Empty);
            Call("scaleModel1e6umToolStripMenuItem_Click", null, EventArgs.Empty);
        }
        Assert.Same(vox, C<t_VOX>("vox"));
        Assert.Same(gm, C<t_GMesh>("gm"));
        Assert.Equal("(1,2,3)", gm.vertices[0].coord.printS());
        Assert.Same(job, C<Thread>("trd_run"));
        // Releases the job thread so it ends.
        end.Set();
    }

    [Fact]
    public void ReconstructButton_NonNumericValue_StartsNoJob()
    {
        C<TextBox>("textBox_Grid1n").Text = "ten";
        using (Answer("error converting input data!", DialogResult.Cancel))
            Call("button_reconstructGM_Click", null, EventArgs.Empty);
        // The conversion error stops the handler before trd_run is started.
        Assert.Equal(ThreadState.Unstarted, C<Thread>("trd_run").ThreadState);
    }
}
