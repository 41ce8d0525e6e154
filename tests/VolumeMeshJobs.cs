/*
 * Tests writing volume and surface meshes as *.win command files. Helpers give each converter a
 * fresh temp folder, scan voxel images into meshes, read nodes.win back into coordinates, and
 * group "e," lines under the last "Mat" or "Type" id. One test feeds hand-written node, element
 * and face files, numbered from 0 and from 1, to getPartVols_ele and writeWIN_TG. Others write a
 * scanned mesh with writeWIN_GM, with and without contacts, and writeWIN_GM_pGB with boundary
 * layers; they check groups, counts, node ranges, inside tests and layer heights. The last checks
 * what correctCT writes for open contacts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

public class VolumeMeshJobs
{
    static string dir()
    {
        // A GUID gives each call its own folder; the trailing separator lets file names be
        // appended directly.
        string d = Path.Combine(Path.GetTempPath(), "vmj_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(d);
        return d;
    }

    static t_GMesh scanned(ref t_Messager msg, Func<int, int, int, int> label)
    {   // 4^3 voxels, scanned as the File menu does
        var vox = new t_VOX(ref msg) { filename = "t.val", Nx = 4, Ny = 4, Nz = 4, l = 1, Lx = 4, Ly = 4, Lz = 4 };
        vox.data = new int[4, 4, 4];
        for (int i = 0; i < 4; i++) for (int j = 0; j < 4; j++) for (int k = 0; k < 4; k++) vox.data[i, j, k] = label(i, j, k);
        var gm = new t_GMesh(ref msg);
        var mt = new t_MTgenerator(ref msg);
        mt.setHandles(ref vox, ref gm);
        mt.scanGrid();
        return gm;
    }

    // set up as the volume mesh buttons do; h_foldername as createAnsysFolder leaves it (trailing separator)
    static t_VolumeMeshConverter conv(t_Messager msg, t_GMesh gm, string fn)
    {
        // The mesh is passed by ref and may be null when only the hand-written files are read.
        var v = new t_VolumeMeshConverter(ref msg, ref gm);
        v.h_foldername = dir(); v.h_filename = fn; v.win_header = "/prep7";
        return v;
    }

    static string[] lines(t_VolumeMeshConverter v, string f) { return File.ReadAllLines(v.h_foldername + f); }

    // the "e," lines of a *.win file grouped under the last "Mat"/"Type" line before them
    static Dictionary<int, List<int[]>> group(string[] ls, string key)
    {
        // A key line has to come before the first "e," line; otherwise r[0] doesn't exist and the
        // lookup throws.
        var r = new Dictionary<int, List<int[]>>(); int g = 0;
        foreach (string l in ls)
        {
            // The id starts one character after the key; a repeated id adds to its existing list.
            if (l.StartsWith(key)) { g = int.Parse(l.Substring(key.Length + 1)); if (!r.ContainsKey(g)) r[g] = new List<int[]>(); }
            else if (l.StartsWith("e,")) r[g].Add(l.Substring(2).Split(',').Where(s => s.Trim() != "").Select(int.Parse).ToArray());
        }
        return r;
    }

    static t_Vector[] nodes(t_VolumeMeshConverter v)
    {
        string[] n = lines(v, "nodes.win").Where(l => l.StartsWith("n,")).ToArray();
        // Node lines have to be numbered 1, 2, … in order, so entry i of the result is node i+1.
        for (int i = 0; i < n.Length; i++) Assert.StartsWith("n," + (i + 1) + ",", n[i]);
        return n.Select(l => l.Split(',')).Select(s => new t_Vector(double.Parse(s[2]), double.Parse(s[3]), double.Parse(s[4]))).ToArray();
    }

    [Fact]
    public void Ele_PartVolsAndWinTG_UnitCubeInThreeGroups()
    {   // unit cube, 6 tets round the diagonal 0-6, nodes from 0 as TetGen writes them for a *.tmpSurf:
        // 3 tets 100001 (V 1/2), 2 tets 200002 (1/3), 1 tet 0 (1/6); faces: 4 between groups, 1 outer (-1)
        var msg = new t_Messager(); t_GMesh gm = null;
        string b = dir() + "c.1";
        // The header gives 8 nodes in 3 dimensions; each line holds an index, then x y z.
        File.WriteAllText(b + ".node", "8  3  0  0\n0 0 0 0\n1 1 0 0\n2 1 1 0\n3 0 1 0\n4 0 0 1\n5 1 0 1\n6 1 1 1\n7 0 1 1\n");
        // The last column is the region of each tet; the trailing "#" line isn't an element.
        File.WriteAllText(b + ".ele", "6  4  1\n0 0 1 2 6 100001\n1 0 1 5 6 100001\n2 0 3 2 6 100001\n3 0 3 7 6 200002\n4 0 4 5 6 200002\n5 0 4 7 6 0\n# by hand\n");
        // Each face line holds an index, three nodes and a marker; marker -1 is the outer face.
        File.WriteAllText(b + ".face", "5  1\n0 0 3 6 1\n1 0 5 6 2\n2 0 4 6 3\n3 0 7 6 3\n4 0 1 2 -1\n");
        var v = conv(msg, gm, b);
        v.getPartVols_ele();
        string mes = "", memo = "", mesM = "";
        msg.readMsgMem(ref mes, ref memo, ref mesM);
        Assert.DoesNotContain("exception", mes);
        // Each of the six tets around the diagonal has volume 1/6, which sums to 1.
        Assert.Contains("Vges= 1.00e+0", mesM);
        Assert.Contains("3 Particles", mesM);
        // 100001 has 3 tets, giving 3/6 = 0.5; 200002 has 2/6; region 0 has 1/6.
        foreach (string s in new[] { "  100001  5.0000e-1", "  200002  3.3333e-1", "       0  1.6667e-1" }) Assert.Contains(s, mesM);
        // the same cube numbered from 1
        string b1 = dir() + "c.1";
        File.WriteAllText(b1 + ".node", "8  3  0  0\n1 0 0 0\n2 1 0 0\n3 1 1 0\n4 0 1 0\n5 0 0 1\n6 1 0 1\n7 1 1 1\n8 0 1 1\n");
        File.WriteAllText(b1 + ".ele", "6  4  1\n1 1 2 3 7 100001\n2 1 2 6 7 100001\n3 1 4 3 7 100001\n4 1 4 8 7 200002\n5 1 5 6 7 200002\n6 1 5 8 7 0\n");
        using (FormJobs.Answer("", System.Windows.Forms.DialogResult.Cancel))   // the box of an exception
            conv(msg, gm, b1).getPartVols_ele();
        msg.readMsgMem(ref mes, ref memo, ref mesM);
        Assert.DoesNotContain("exception", mes);
        foreach (string s in new[] { "Vges= 1.00e+0", "  100001  5.0000e-1", "  200002  3.3333e-1", "       0  1.6667e-1" }) Assert.Contains(s, mesM);

        // The same files are written once per matonly setting.
        foreach (bool mo in new[] { false, true })
        {
            v = conv(msg, gm, b); v.matonly = mo;
            v.writeWIN_TG();
            t_Vector[] p = nodes(v);
            Assert.Equal(8, p.Length);
            Assert.Equal(new[] { 1d, 1d, 1d }, new[] { p[6].x, p[6].y, p[6].z });   // node 6 of the file is n,7
            var gb = group(lines(v, "GBs.win"), "Mat")[20000];
            Assert.Equal(4, gb.Count);                              // outer face skipped
            // Face 0 3 6 becomes nodes 1 4 7; the triangle fills four slots by repeating its last
            // node.
            Assert.Equal(new[] { 1, 4, 7, 7 }, gb[0]);
            var tets = group(lines(v, "Tets.win"), "Mat");
            // Region 0 is written as 10000 in both modes; with matonly, 100001 and 200002 become 1
            // and 2.
            Assert.Equal(mo ? new[] { 1, 2, 10000 } : new[] { 10000, 100001, 200002 }, tets.Keys.ToArray());
            Assert.Equal(new[] { 3, 2, 1 }, tets.Values.Select(t => t.Count).OrderByDescending(c => c));
            // Tet 0 1 2 6 shifted to numbering from 1.
            Assert.Equal(new[] { 1, 2, 3, 7 }, tets[mo ? 1 : 100001][0]);
            string main = File.ReadAllText(v.h_foldername + "_main.win");
            Assert.Contains("! 6 Tetraeder", main);
            Assert.Contains("! 4 GB-Surf", main);
        }
    }

    [Fact]
    public void MeshToWin_TwoRegions_PlainAndWithContacts()
    {
        var msg = new t_Messager();
        // The left half (x<2) is region 0 and the right half is 100001, so the inner faces lie on
        // the plane x=2.
        var gm = scanned(ref msg, (i, j, k) => i < 2 ? 0 : 100001);   // null material | particle
        int nIF = gm.faces.Count(f => !f.regions.Contains(-1));
        int n0 = gm.faces.Count(f => f.regions.Contains(0)), n1 = gm.faces.Count(f => f.regions.Contains(100001));
        foreach (bool ct in new[] { false, true })
        {
            // Contacts are switched on together with matonly.
            var v = conv(msg, gm, gm.filename); v.useCT = ct; v.matonly = ct;
            v.writeWIN_GM();
            Assert.Equal(gm.vertices.Count, nodes(v).Length);
            var gb = group(lines(v, "GBs.win"), "Mat");
            Assert.Equal(new[] { ct ? 1 : 10000, ct ? 10000 : 100001 }, gb.Keys.ToArray());
            // A face is counted under each of its regions, so inner faces appear in both groups.
            Assert.Equal(n0, gb[10000].Count);
            Assert.Equal(n1, gb[ct ? 1 : 100001].Count);
            // Every element has four nodes, all between 1 and the vertex count.
            Assert.True(gb.Values.All(es => es.All(e => e.Length == 4 && e.All(n => n >= 1 && n <= gm.vertices.Count))));
            string main = File.ReadAllText(v.h_foldername + "_main.win");
            Assert.Contains("! 2 materials:", main);
            Assert.Equal(ct, main.Contains("/input,'CTs','win'"));
            Assert.Equal(ct, File.Exists(v.h_foldername + "CTs.win"));
            if (!ct) continue;
            string[] cl = lines(v, "CTs.win");
            // There is a single "Real," line because only one pair of regions meets.
            Assert.Single(cl, l => l.StartsWith("Real,"));      // one pair of regions
            var ty = group(cl, "Type");
            // Types 4 and 5 each hold one element per inner face.
            Assert.Equal(nIF, ty[4].Count);
            Assert.Equal(nIF, ty[5].Count);
        }
    }

    [Fact]
    public void SolidGB_InnerNodesInsideTheirParticle_HeightsWithinLimits()
    {
        var msg = new t_Messager();
        // i%3>0 holds only for 1 and 2, so the particle is the central 2x2x2 block.
        var gm = scanned(ref msg, (i, j, k) => i % 3 > 0 && j % 3 > 0 && k % 3 > 0 ? 100001 : 0);   // 2^3 particle in the matrix
        var v = conv(msg, gm, gm.filename);
        // The heights below are relative to hGB = 0.05.
        v.hGB = 0.05; v.hmin_P_rel = 0.9; v.hmax_P_rel = 1.1; v.minh_P_rel = 0.5; v.dh_P_rel = 0.05; v.de_P_rel = 0.1; v.NmaxP = 10;
        v.writeWIN_GM_pGB();
        int N = gm.vertices.Count;
        t_Vector[] p = nodes(v);
        var parts = group(lines(v, "Parts.win"), "Mat");
        Assert.Equal(new[] { 10000, 100001 }, parts.Keys.ToArray());
        foreach (var kv in parts)
        {   // an inner node off the box faces is inside its particle: a ray from it cuts the particle's faces an odd number of times
            // Group 10000 maps back to region 0.
            var fs = gm.faces.Where(f => f.regions.Contains(kv.Key == 10000 ? 0 : kv.Key)).ToList();
            Assert.Equal(fs.Count, kv.Value.Count);
            foreach (int n in kv.Value.SelectMany(e => e).Distinct())
            {
                // Numbers 1..N are the mesh vertices, so the particle nodes are new ones above N.
                Assert.True(n > N);
                t_Vector q = p[n - 1];
                // Nodes within 1e-9 of a box plane are skipped.
                if (new[] { q.x, q.y, q.z }.Any(c => c < 1e-9 || c > 4 - 1e-9)) continue;
                // The direction isn't along any axis, and the length 100 takes the segment well
                // beyond the 4-unit box.
                t_Vector far = q + new t_Vector(0.3119, -0.8017, 0.5098) * 100;
                Assert.Equal(1, fs.Count(f => t_GMesh.E_cutsF(q, far, gm.vertices[f.nodes[0]].coord, gm.vertices[f.nodes[1]].coord, gm.vertices[f.nodes[2]].coord)) % 2);
            }
        }
        // heights above each GB face: hmin_P..hmax_P, widened by dh steps no further than minh_P
        double lo = v.minh_P_rel * v.hGB - 1e-12, hi = (v.hmax_P_rel + v.hmin_P_rel - v.minh_P_rel) * v.hGB + 1e-12;
        // lo = 0.5·0.05 = 0.025 and hi = (1.1+0.9-0.5)·0.05 = 0.075. Each inner face gives one
        // element on each side, which doubles the count.
        var w = group(lines(v, "GBs.win"), "Mat")[20000];
        Assert.Equal(2 * gm.faces.Count(f => !f.regions.Contains(-1)), w.Count);
        foreach (int[] e in w)
        {
            // Unit normal of the base triangle; nodes 5..7 of an element are the lifted copies of
            // nodes 1..3.
            t_Vector nn = Module1.crossProduct(p[e[1] - 1] - p[e[0] - 1], p[e[2] - 1] - p[e[0] - 1]).norm();
            for (int k = 0; k < 3; k++) Assert.InRange(Module1.dotProduct(p[e[4 + k] - 1] - p[e[k] - 1], nn), lo, hi);
        }
        Assert.InRange(v.hGBstats.Min(), lo, hi);
        Assert.InRange(v.hGBstats.Max(), lo, hi);
        string mes = "", memo = "", mesM = "";
        msg.readMsgMem(ref mes, ref memo, ref mesM);
        Assert.Contains("  100001  ", mesM);                        // stats line of the particle
    }

    [Fact]
    public void CorrectCT_OneENSymBlockPerOpenLine()
    {
        // correctCT works without a mesh.
        var msg = new t_Messager(); t_GMesh gm = null;
        var v = new t_VolumeMeshConverter(ref msg, ref gm);
        string fn = dir() + "correct_CT.win";
        // The count line says 3, so the fourth row is never read. Both "OPEN" and "open" count,
        // while "CLOSED" doesn't.
        string[] cn = { "3",
            "  1  5  1  2  2  0  11  0.0  0.0  OPEN  0",
            "  2  5  1  2  2  0  12  0.0  0.0  CLOSED  0",
            "  3  5  1  2  2  0  13  0.0  0.0  open  0",
            "  4  5  1  2  2  0  14  0.0  0.0  OPEN  0" };       // past the count: not read
        Assert.True(v.correctCT(cn, fn));
        string[] ls = File.ReadAllLines(fn);
        var at = Enumerable.Range(0, ls.Length).Where(i => ls[i].StartsWith("esel,s,real,,")).ToArray();
        // "esel,s,real,," is 13 characters long, so what remains is the real id from the seventh
        // column.
        Assert.Equal(new[] { "11", "13" }, at.Select(i => ls[i].Substring(13)));
        Assert.All(at, i => Assert.Equal(new[] { "esel,r,type,,5", "ENSym,0,,0,all" }, ls.Skip(i + 1).Take(2)));
        // No other ENSym lines are written.
        Assert.Equal(2, ls.Count(l => l.StartsWith("ENSym")));
    }
}
