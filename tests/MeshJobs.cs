/*
 * Tests t_GMesh on two small meshes: one built by scanning a 3x3x3 labelled voxel grid, one made
 * by hand as a tetrahedron. The tests read results from the messager's text or from written files.
 * They check save and load, building and freeing link sets by flag, the surface export,
 * statistics, memory report, the intersection and pinch-close checks, and scaling.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

public class MeshJobs
{
    /// <summary>
    /// The voxel fields are set directly instead of through readVal, so its particle and material
    /// lists stay empty. setHandles must come before scanGrid, which fills gm from the grid.
    /// </summary>
    static t_GMesh scanned(t_Messager msg)
    {   // 3^3 box of matrix (0), particle 100001 in the middle voxel, 100002 in a corner
        var vox = new t_VOX(ref msg) { filename = "t.val", Nx = 3, Ny = 3, Nz = 3, l = 1, Lx = 3, Ly = 3, Lz = 3 };
        vox.data = new int[3, 3, 3];
        vox.data[1, 1, 1] = 100001; vox.data[0, 0, 0] = 100002;
        var gm = new t_GMesh(ref msg);
        var mt = new t_MTgenerator(ref msg);
        mt.setHandles(ref vox, ref gm);
        mt.scanGrid();
        return gm;
    }

    static t_GMesh tetra(t_Messager msg)
    {   // unit right tetrahedron of 100001: bottom face on the box (-1), the others against 0
        // Box lengths of 0.01 scale the specific surface below: 1.866 / 0.01^3 * 1e-6 = 1.866.
        var gm = new t_GMesh(ref msg) { Lx = 0.01, Ly = 0.01, Lz = 0.01 };
        gm.addVertex(new t_Vector(0, 0, 0)); gm.addVertex(new t_Vector(1, 0, 0));
        gm.addVertex(new t_Vector(0, 1, 0)); gm.addVertex(new t_Vector(0, 0, 1));
        gm.addFace(0, 2, 1, -1, 100001); gm.addFace(0, 1, 3, 0, 100001);
        gm.addFace(0, 3, 2, 0, 100001); gm.addFace(1, 2, 3, 0, 100001);
        return gm;
    }

    /// <summary>
    /// Returns only the third string that readMsgMem fills.
    /// </summary>
    static string mesM(t_Messager msg) { string a = "", b = "", c = ""; msg.readMsgMem(ref a, ref b, ref c); return c; }

    /// <summary>
    /// Returns a base path in a fresh directory; the code under test appends its own extensions to
    /// it.
    /// </summary>
    static string tmpName()
    {
        string d = Path.Combine(Path.GetTempPath(), "MeshJobs_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(d);
        return Path.Combine(d, "m");
    }

    [Fact]
    public void SaveThenLoad_GivesSameVerticesFacesBox()
    {
        var msg = new t_Messager();
        var gm = scanned(msg);
        gm.filename = tmpName(); gm.tmpRTBcontent = "log";
        gm.saveSM();
        // With auto-reconstruct off, loading restores only geometry, which the isSet_Vregs check
        // confirms.
        var g2 = new t_GMesh(ref msg) { filename = gm.filename, autoReconstruct = false };
        g2.loadSM();
        Assert.Equal(new[] { gm.Lx, gm.Ly, gm.Lz }, new[] { g2.Lx, g2.Ly, g2.Lz });
        Assert.Equal(gm.vertices.Select(v => v.coord), g2.vertices.Select(v => v.coord));
        Assert.Equal(gm.faces.SelectMany(f => f.nodes.Concat(f.regions)), g2.faces.SelectMany(f => f.nodes.Concat(f.regions)));
        Assert.False(g2.isSet_Vregs);
        Assert.Equal("log", File.ReadAllText(gm.filename + ".RTB.txt").Trim());
        // auto-reconstruct runs the flags set before the load
        var g3 = new t_GMesh(ref msg) { filename = gm.filename, autoReconstruct = true, fng_Vregs = 1 };
        g3.loadSM();
        Assert.True(g3.isSet_Vregs && g3.vertices.All(v => v.regions.Count >= 2));
    }

    [Fact]
    public void ReconstructGM_BuildsAndFreesEachLinkSetByFlag()
    {
        var msg = new t_Messager();
        var gm = scanned(msg);
        gm.gridN_inp = 3;
        // Flag 1 builds each link set, -1 frees it and 0 leaves it as it is.
        gm.fng_Vregs = gm.fng_Vneighs = gm.fng_Vedgs = gm.fng_Enodes = gm.fng_Efaces = gm.fng_areaNs = gm.fng_FsKps = gm.fng_Grid1 = 1;
        gm.reconstructGM();
        Assert.True(gm.isSet_Vregs && gm.isSet_Vneighs && gm.isSet_Vedgs && gm.isSet_Enodes && gm.isSet_Efaces
            && gm.isSet_areaNs && gm.isSet_FsKps && gm.isSet_Grid1);
        Assert.True(gm.vertices.All(v => v.regions.Count >= 2 && v.neighbors.Count >= 2 && v.edges.Count >= 2));
        // A closed surface gives every edge at least two faces.
        Assert.True(gm.edges.Count > 0 && gm.edges.All(e => e.faces.Count >= 2));   // closed surface
        Assert.Equal(gm.faces.Count, gm.Fs_areaNs.Length);
        Assert.Equal(gm.faces.Count, gm.Fs_Kps.Length);
        Assert.Equal(3, gm.grid.nx);
        // free all but the edges themselves: Efaces_free keeps the edge list
        gm.fng_Vregs = gm.fng_Vneighs = gm.fng_Vedgs = gm.fng_Efaces = gm.fng_areaNs = gm.fng_FsKps = gm.fng_Grid1 = -1;
        gm.fng_Enodes = 0;
        gm.reconstructGM();
        Assert.False(gm.isSet_Vregs || gm.isSet_Vneighs || gm.isSet_Vedgs || gm.isSet_Efaces || gm.isSet_areaNs || gm.isSet_FsKps || gm.isSet_Grid1);
        Assert.True(gm.isSet_Enodes && gm.edges.Count > 0 && gm.edges.All(e => e.faces.Count == 0));
        Assert.True(gm.vertices.All(v => v.regions.Count + v.neighbors.Count + v.edges.Count == 0));
        Assert.True(gm.Fs_areaNs == null && gm.Fs_Kps == null && gm.grid.Fs == null);
        // Es_free drops the edges; Kp's alone build the area normals first
        gm.fng_Vregs = gm.fng_Vneighs = gm.fng_Vedgs = gm.fng_Efaces = gm.fng_areaNs = gm.fng_Grid1 = 0;
        gm.fng_Enodes = -1; gm.fng_FsKps = 1;
        gm.reconstructGM();
        Assert.True(gm.edges.Count == 0 && !gm.isSet_Enodes);
        Assert.True(gm.isSet_FsKps && gm.isSet_areaNs);
    }

    // face lines of the *.smesh: header count and (node triple, tag) of each written face
    static (int n, List<(string key, int tag)> fs, string[] lines) readSmesh(string fn)
    {
        string[] L = File.ReadAllLines(fn + ".tmpSurf.smesh");
        var fs = L.Skip(3).TakeWhile(l => l.StartsWith("3  ")).Select(l => Module1.cx(l))
            .Select(p => (p[1] + " " + p[2] + " " + p[3], int.Parse(p[4]))).ToList();
        return (int.Parse(Module1.cx(L[2])[0]), fs, L);
    }

    [Fact]
    public void WriteTmpSurf_HeaderCountAndRegions_HideRVE_SingleParts()
    {
        var msg = new t_Messager();
        var gm = scanned(msg);
        gm.filename = tmpName();
        var regs = new Dictionary<string, List<int>>();
        // Maps each face's node triple to its regions so written faces can be traced back.
        foreach (var f in gm.faces) regs[f.nodes[0] + " " + f.nodes[1] + " " + f.nodes[2]] = f.regions;
        // hide RVE, focal regions without null regions
        gm.hideRVE = true; gm.regions_tmpSurf = true; gm.excludeNull = true; gm.singlePartsText = null;
        gm.write_tmpSurf();
        var s = readSmesh(gm.filename);
        // With hideRVE, only faces without the box region -1 are written.
        Assert.Equal(gm.faces.Count(f => !f.regions.Contains(-1)), s.n);
        Assert.Equal(s.n, s.fs.Count);
        Assert.DoesNotContain(s.fs, f => regs[f.key].Contains(-1));
        // one tag per region pair
        Assert.Equal(s.fs.Select(f => string.Join("|", regs[f.key])).Distinct().Count(), s.fs.Select(f => f.tag).Distinct().Count());
        // Pairing each region set with its tag gives no more combinations than tags, so each tag
        // stands for a single region pair.
        Assert.Equal(s.fs.Select(f => f.tag).Distinct().Count(), s.fs.Select(f => string.Join("|", regs[f.key]) + ":" + f.tag).Distinct().Count());
        int r = Array.FindIndex(s.lines, l => l.EndsWith("#regions"));
        Assert.Equal("2 #regions", s.lines[r]);
        Assert.Equal(new[] { "100001", "100002" }, s.lines.Skip(r + 1).Take(2).Select(l => Module1.cx(l)[4]).OrderBy(x => x));
        Assert.Equal(gm.vertices.Count + "  3 0 0", File.ReadLines(gm.filename + ".tmpSurf.node").First());
        // single parts: lines blank or '!' are skipped
        gm.hideRVE = false; gm.regions_tmpSurf = false;
        // The blank and "!" lines would otherwise count as entries; only 100001 selects faces.
        gm.singlePartsText = new[] { "100001", " ", "! note" };
        gm.write_tmpSurf();
        s = readSmesh(gm.filename);
        Assert.Equal(gm.faces.Count(f => f.regions.Contains(100001)), s.n);
        Assert.Equal(s.n, s.fs.Count);
        Assert.True(s.fs.All(f => regs[f.key].Contains(100001)));
        Assert.Contains("0 #regions", s.lines);
    }

    [Fact]
    public void Statistics_PartSurfs_PartList_OnTetrahedron()
    {
        var msg = new t_Messager();
        var gm = tetra(msg);
        gm.getStatistics(true);
        string m = mesM(msg);
        // areas 0.5 (x3), sqrt(3)/2; quality 0.2982 (x3, right isosceles), 0.2596 (equilateral)
        Assert.Contains("Faces: 4\n fA: 5.000e-1, <5.915e-1>, 8.660e-1\n fQ: 2.596e-1, <2.885e-1>\n", m);
        Assert.Contains("  5.000e-1       3    2.596e-1       1\n", m);
        Assert.Contains("  8.294e-1       1    2.943e-1       3\n", m);
        gm.getPartSurfs();
        m = mesM(msg);
        Assert.Contains("-> 3(-1) regions", m);
        Assert.Contains(" sV[1/µm]= 1.8660 ", m);   // faces off the box: 1.866 / Lx^3 * 1e-6
        // Region -1 has the bottom face 0.5; region 0 has 0.5 + 0.5 + 0.866 = 1.866; 100001 has
        // all four, 2.366.
        Assert.Contains("      -1  5.0000e-1\n       0  1.8660e+0\n  100001  2.3660e+0\n", m);
        Assert.Equal(new[] { -1, 0, 100001 }, gm.getPartList_sorted(false, true));
        Assert.Equal("3(-1) Particles:\n -1\n 0\n 100001\n", mesM(msg));
        // With the first flag set, 100001 is listed as 1 while -1 and 0 stay.
        Assert.Equal(new[] { -1, 0, 1 }, gm.getPartList_sorted(true, false));
    }

    [Fact]
    public void MemoryUsage_ListsMeshLists_SetOnesOnly()
    {
        var msg = new t_Messager();
        var gm = tetra(msg);
        gm.addVertex(new t_Vector(2, 2, 2));   // 5 of capacity 8: (8+24)*5 / ((8+24)*8)
        gm.getMemoryUsage();
        string m = mesM(msg);
        Assert.Contains(" Vs[]      : 62.5% of 0.00 MB\n Fs[]      : 100.0% of 0.00 MB\n Es[]      : ", m);
        Assert.DoesNotContain("areaNs", m);
        // Once area normals are built, the report lists them too.
        gm.areaNs_get();
        gm.getMemoryUsage();
        Assert.Contains(" areaNs[]  : 100.0% of 0.00 MB\n", mesM(msg));
    }

    [Fact]
    public void TestFsIntersect_FindsPlantedFaultOnly()
    {
        var msg = new t_Messager();
        var gm = scanned(msg);
        gm.gridN_inp = 4;
        gm.testFs_intersect();
        Assert.Contains("Fs intersecting: -> 0\n", mesM(msg));
        // a small triangle piercing face fi at its centroid, cells smaller than the faces
        int fi = gm.faces.FindIndex(f => f.regions.Contains(100001));
        t_Vector p0 = gm.vertices[gm.faces[fi].nodes[0]].coord, p1 = gm.vertices[gm.faces[fi].nodes[1]].coord, p2 = gm.vertices[gm.faces[fi].nodes[2]].coord;
        // n is a 0.02 offset along the face normal and t a 0.02 step in the face plane, so the new
        // triangle crosses face fi at its centroid.
        t_Vector c = (p0 + p1 + p2) / 3, n = Module1.crossProduct(p1 - p0, p2 - p0).norm() * 0.02, t = (p1 - p0).norm() * 0.02;
        int nv = gm.vertices.Count;
        gm.addVertex(c - n); gm.addVertex(c + n); gm.addVertex(c + t);
        gm.addFace(nv, nv + 1, nv + 2, 100002, 100001);
        // Freeing the grid makes the next test build a finer one with 8 cells.
        gm.Grid1_free(); gm.gridN_inp = 8;
        gm.testFs_intersect();
        Assert.Contains("Fs intersecting: -> 1\n" + Module1.da(fi, 8) + " x" + Module1.da(gm.faces.Count - 1, 8), mesM(msg));
        Assert.True(gm.isSet_Grid1);
    }

    [Fact]
    public void TestVsPinchclose_FindsPlantedFaultOnly()
    {
        var msg = new t_Messager();
        var gm = scanned(msg);
        // shortest edge 0.236, nearest vertices without a common face 0.408
        gm.gridN_inp = 4; gm.pc_dmin = 0.3;
        gm.testVs_pinchclose();
        Assert.Contains("Vs pinch-close: -> 0\n", mesM(msg));
        // vertex 0 is the box corner; q0 0.173 from it, q1 0.25 from q0 on one face with it
        int nv = gm.vertices.Count;
        // q0 at (-0.1, -0.1, -0.1) is sqrt(0.03) = 0.173 from the corner. q1 lies 0.25 from q0 but
        // shares the face with it, so only the corner and q0 are reported.
        gm.addVertex(new t_Vector(-0.1, -0.1, -0.1)); gm.addVertex(new t_Vector(-0.35, -0.1, -0.1)); gm.addVertex(new t_Vector(-0.1, -0.1, -1.1));
        gm.addFace(nv, nv + 1, nv + 2, -1, 100002);
        gm.Grid1_free();
        gm.testVs_pinchclose();
        Assert.Contains("Vs pinch-close: -> 1\n" + Module1.da(0, 8) + " -" + Module1.da(nv, 8) + "  d=1.732e-1\n", mesM(msg));
    }

    [Fact]
    public void ScaleGM_ScalesAndDropsAreaNsKpsGrid()
    {
        var msg = new t_Messager();
        var gm = scanned(msg);
        var old = gm.vertices.Select(v => v.coord).ToList();
        gm.gridN_inp = 2;
        gm.areaNs_get(); gm.FsKps_get(); gm.Grid1_get();
        // Scaling by 2 takes the box from 3 to 6. Normals, Kp's and the grid built before scaling
        // are dropped rather than kept stale.
        gm.scaleGM(2);
        Assert.Equal(old.Select(p => p * 2), gm.vertices.Select(v => v.coord));
        Assert.Equal(new[] { 6.0, 6.0, 6.0 }, new[] { gm.Lx, gm.Ly, gm.Lz });
        Assert.False(gm.isSet_areaNs || gm.isSet_FsKps || gm.isSet_Grid1);
        Assert.True(gm.Fs_areaNs == null && gm.Fs_Kps == null && gm.grid.Fs == null);
    }
}
