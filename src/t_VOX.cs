/*
 * Loads, saves and edits a labelled voxel grid held in data, writing log lines through msg.add_mes
 * and a percentage through msg.status_memo. readVal parses the whole file into locals and commits
 * the dimensions, l and data only once the label count matches, and saveVal writes the same layout
 * back. NullRegionNrs and splitRegions rewrite labels in place. Each path here that changes data
 * then calls getPartMat, so particles and materials stay in step with the grid. A label r belongs
 * to material r / 100000, so 100003 is particle 3 of material 1.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Labelled voxel image (region = material*100000 + particle); data[i, j, k], i along x. The
/// *.val text: "Nx Ny Nz l", then Nx*Ny*Nz labels, x fastest, then y, then z.
/// </summary>
class t_VOX
{
    public t_Messager msg;
    public string filename;
    public int Nx, Ny, Nz;
    public double l, Lx, Ly, Lz;
    public int[,,] data;
    public List<int> particles, materials;
    /// <summary>
    /// Labels from 0 up to and including this value are left unchanged by NullRegionNrs; the caller
    /// sets it before that call.
    /// </summary>
    public int maxNullValue;
    /// <summary>
    /// When set, splitRegions adds one "! region new &lt;- orig. part old" line per new region to
    /// its closing message.
    /// </summary>
    public bool printAnsysRem;

    /// <summary>
    /// data stays null until readVal commits or a caller assigns it; Nx, Ny and Nz start at 0.
    /// </summary>
    public t_VOX(ref t_Messager _msg) { msg = _msg; particles = new List<int>(); materials = new List<int>(); filename = ""; }

    public string statusString()
    {
        string s = Module1.cy(filename);
        s += "\nNx, Ny, Nz = " + Nx + ", " + Ny + ", " + Nz + "  (l = " + l.ToString("0.00000e+0") + ")";
        s += "\nLx = " + Lx.ToString("0.00000e+0") + " |";
        s += "\nLy = " + Ly.ToString("0.00000e+0") + " |";
        s += "\nLz = " + Lz.ToString("0.00000e+0") + " |";
        s += "\nparticles: " + particles.Count + ", materials: " + materials.Count;
        return s;
    }

    /// <summary>
    /// The header is the title followed by the list's count, then one line per entry in list order.
    /// </summary>
    public string printPartMat(string title, List<int> list)
    {
        StringBuilder s = new StringBuilder(title + list.Count + "\n");
        for (int a = 0; a < list.Count; a++) s.Append(Module1.da(list[a], 8) + "\n");
        return s.ToString();
    }

    // sorted distinct labels and label/100000; called whenever data changes
    private void getPartMat()
    {
        // Hash sets drop duplicates, so each label is listed once however many voxels carry it.
        // For example, labels {0, 100001, 100002, 200001} give materials {0, 1, 2}; C# division
        // truncates, so a negative label such as -1 also falls into material 0.
        HashSet<int> p = new HashSet<int>(), m = new HashSet<int>();
        for (int k = 0; k < Nz; k++)
            for (int j = 0; j < Ny; j++)
                for (int i = 0; i < Nx; i++) p.Add(data[i, j, k]);
        foreach (int r in p) m.Add(r / 100000);
        // New lists replace the old ones, so a reference taken before this call keeps the previous
        // contents.
        particles = new List<int>(p); particles.Sort();
        materials = new List<int>(m); materials.Sort();
    }

    public void readVal()
    {
        StreamReader file = null; string s; string[] sp;
        int nx, ny, nz, n, nt; double ll; int[,,] d;
        try
        {
            msg.add_mes("---\n" + Module1.cy(filename) + "\n> read *.val ...");
            file = new StreamReader(filename);
            sp = Module1.cx(file.ReadLine());
            // A non-numeric header value throws here and goes to the catch below before any field
            // is touched.
            nx = Convert.ToInt32(sp[0]); ny = Convert.ToInt32(sp[1]); nz = Convert.ToInt32(sp[2]);
            ll = Convert.ToDouble(sp[3]);
            d = new int[nx, ny, nz];
            nt = nx * ny * nz; n = 0;
            // labels may be spread over the lines in any way; only their order counts
            while ((s = file.ReadLine()) != null)
            {
                foreach (string t in Module1.cx(s))
                {
                    // Label n is stored at n = i + Nx*(j + Ny*k). With Nx = 3 and Ny = 2, n = 7
                    // gives i = 1, j = (7/3)%2 = 0 and k = 7/6 = 1. Labels past nt are counted but
                    // not stored, so a surplus shows up in the check below.
                    if (n < nt) d[n % nx, (n / nx) % ny, n / (nx * ny)] = Convert.ToInt32(t);
                    n++;
                }
                msg.status_memo = ((double)n / nt * 100).ToString("N1") + "%";
            }
            file.Close();
            // Both too few and too many labels throw after the file is closed, so the catch
            // reports them the same way as parse errors.
            if (n != nt) throw new FormatException(n + " labels found, " + nt + " expected.");
        }
        catch (Exception e)
        {
            if (file != null) file.Close();
            MessageBox.Show(e.ToString());
            msg.add_mes(" -> exception!\n"); msg.status_memo = "";
            return; // nothing of the incomplete data is used
        }
        Nx = nx; Ny = ny; Nz = nz; l = ll; data = d;
        // The box lengths are counts times voxel size: 200 voxels at l = 0.5 give Lx = 100.
        Lx = Nx * l; Ly = Ny * l; Lz = Nz * l;
        getPartMat();
        msg.add_mes(" done\n " + Nx + "x" + Ny + "x" + Nz + " voxels, " + particles.Count + " particles, " + materials.Count + " materials\n");
        msg.status_memo = "";
    }

    public void saveVal()
    {
        msg.add_mes("---\n" + Module1.cy(filename) + "\n> save *.val ...");
        // Opening the writer replaces any existing file; exceptions are not caught here and reach
        // the caller.
        StreamWriter w = new StreamWriter(filename);
        // G17 writes l with enough digits to read back the same value.
        w.WriteLine(Nx + " " + Ny + " " + Nz + " " + l.ToString("G17"));
        // Each (j, k) pair writes one text line of Nx labels, with k outermost, which is the
        // x-fastest order that readVal reads back.
        for (int k = 0; k < Nz; k++)
        {
            for (int j = 0; j < Ny; j++)
            {
                string[] s = new string[Nx];
                for (int i = 0; i < Nx; i++) s[i] = data[i, j, k].ToString();
                w.WriteLine(string.Join(" ", s));
            }
            msg.status_memo = ((double)(k + 1) / Nz * 100).ToString("N1") + "%";
        }
        w.Close();
        msg.add_mes(" done\n"); msg.status_memo = "";
    }

    /// <summary>
    /// "mat E5 part": a label in 0..99999 above maxNullValue becomes 100000 + label (material 1);
    /// labels up to maxNullValue stay (null material).
    /// </summary>
    public void NullRegionNrs()
    {
        // The SortedSet keeps each changed label once and in ascending order for the report, while
        // n counts the voxels.
        SortedSet<int> chg = new SortedSet<int>(); int n = 0, r;
        msg.add_mes("> null regions <= " + maxNullValue + ", others -> 100000+label ...");
        for (int k = 0; k < Nz; k++)
        {
            for (int j = 0; j < Ny; j++)
                for (int i = 0; i < Nx; i++)
                {
                    r = data[i, j, k];
                    // Negative labels and labels of 100000 or more are left alone. With
                    // maxNullValue = 2, label 5 becomes 100005 while labels 0 to 2 stay.
                    if (r >= 0 && r < 100000 && r > maxNullValue) { data[i, j, k] = 100000 + r; chg.Add(r); n++; }
                }
            msg.status_memo = ((double)(k + 1) / Nz * 100).ToString("N1") + "%";
        }
        getPartMat();
        msg.add_mes(" done\n " + chg.Count + " labels changed (" + n + " voxels)\n");
        foreach (int c in chg) msg.add_mes(Module1.da(c, 8) + " -> " + (100000 + c) + "\n");
        msg.status_memo = "";
    }

    /// <summary>
    /// Splits each label's voxels into 6-connected pieces: the first piece (in file order) keeps
    /// the label, every further one gets the next free particle number of the same material.
    /// </summary>
    public void splitRegions()
    {
        int i, j, k, a, n, r, nr, cnt = 0;
        bool[,,] done = new bool[Nx, Ny, Nz];
        Stack<int> st = new Stack<int>();
        HashSet<int> seen = new HashSet<int>();
        StringBuilder rem = new StringBuilder();
        // Holds the highest particle number per material among the labels present before
        // splitting. Each new region takes the next number above it, so it lies above every
        // existing label of that material.
        Dictionary<int, int> maxP = new Dictionary<int, int>();
        msg.add_mes("> split regions ...");
        // Refreshes the lists first, so maxP reflects the current data and not an earlier state.
        getPartMat();
        foreach (int p in particles)
        {
            a = p / 100000;
            // For example, particles {100002, 100007, 200003} give maxP[1] = 7 and maxP[2] = 3.
            if (!maxP.ContainsKey(a) || maxP[a] < p - a * 100000) maxP[a] = p - a * 100000;
        }
        for (k = 0; k < Nz; k++)
        {
            msg.status_memo = "split " + ((double)k / Nz * 100).ToString("N1") + "%";
            for (j = 0; j < Ny; j++)
                for (i = 0; i < Nx; i++)
                {
                    if (done[i, j, k]) continue;
                    r = data[i, j, k];
                    nr = r;
                    // The fill below marks every voxel connected to the first piece, so meeting a
                    // seen label again means a separate piece. If 100001 has two pieces and
                    // maxP[1] = 7, the second becomes 100008.
                    if (seen.Contains(r))
                    {
                        a = r / 100000;
                        maxP[a]++;
                        nr = a * 100000 + maxP[a];
                        cnt++;
                        if (printAnsysRem) rem.Append("! region " + nr + " <- orig. part " + r + "\n");
                    }
                    else seen.Add(r);
                    // iterative flood fill over the 6 neighbours, by the linear index i + Nx*(j + Ny*k)
                    done[i, j, k] = true;
                    st.Push(i + Nx * (j + Ny * k));
                    while (st.Count > 0)
                    {
                        n = st.Pop();
                        // This decodes the same linear index that readVal uses for file order.
                        int x = n % Nx, y = (n / Nx) % Ny, z = n / (Nx * Ny);
                        // Neighbours are compared with the original label r. Voxels already
                        // rewritten to nr are marked done, so they are never compared again.
                        data[x, y, z] = nr;
                        // Marking at push time keeps each voxel on the stack at most once.
                        if (x > 0 && !done[x - 1, y, z] && data[x - 1, y, z] == r) { done[x - 1, y, z] = true; st.Push(n - 1); }
                        if (x < Nx - 1 && !done[x + 1, y, z] && data[x + 1, y, z] == r) { done[x + 1, y, z] = true; st.Push(n + 1); }
                        if (y > 0 && !done[x, y - 1, z] && data[x, y - 1, z] == r) { done[x, y - 1, z] = true; st.Push(n - Nx); }
                        if (y < Ny - 1 && !done[x, y + 1, z] && data[x, y + 1, z] == r) { done[x, y + 1, z] = true; st.Push(n + Nx); }
                        if (z > 0 && !done[x, y, z - 1] && data[x, y, z - 1] == r) { done[x, y, z - 1] = true; st.Push(n - Nx * Ny); }
                        if (z < Nz - 1 && !done[x, y, z + 1] && data[x, y, z + 1] == r) { done[x, y, z + 1] = true; st.Push(n + Nx * Ny); }
                    }
                }
        }
        // Rebuilds the lists so the new labels appear in particles.
        getPartMat();
        msg.add_mes(" done\n " + cnt + " new regions\n" + rem.ToString());
        msg.status_memo = "";
    }
}
