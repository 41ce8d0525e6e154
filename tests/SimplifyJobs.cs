using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

// Simplify tab: build / contract edge heap (t_Simplifyer) on a scanned 6x6x6 image.
public class SimplifyJobs
{
    const int A = 100001, B = 100002, C = 100003;

    // File > scan grid (fair RVE boundary): particles A|B (y<4), C (y>=4) with a pore at x>=3, z<3, a pore in A
    static t_GMesh Scan(t_Messager msg)
    {
        t_VOX vox = new t_VOX(ref msg);
        vox.filename = Path.Combine(Path.GetTempPath(), "voxsm_simp.val");
        vox.Nx = vox.Ny = vox.Nz = 6; vox.l = 1.0; vox.Lx = vox.Ly = vox.Lz = 6.0;
        vox.data = new int[6, 6, 6];
        for (int i = 0; i < 6; i++) for (int j = 0; j < 6; j++) for (int k = 0; k < 6; k++)
            vox.data[i, j, k] = j < 4 ? (i < 3 ? A : B) : (i < 3 || k > 2 ? C : 0);
        vox.data[1, 1, 2] = vox.data[1, 2, 2] = vox.data[1, 1, 3] = vox.data[1, 2, 3] = 0;
        t_GMesh gm = new t_GMesh(ref msg);
        t_MTgenerator mt = new t_MTgenerator(ref msg);
        mt.fairRVE = true;
        mt.setHandles(ref vox, ref gm);
        mt.scanGrid();
        gm.gridN_inp = 10; gm.fixRVE = true; gm.fixRVE_tol = 1e-9;
        return gm;
    }

    // the fields getParameterValuesGUI sets, with the GUI's defaults (costs on -> FP r3p and r2)
    static t_Simplifyer Simper(t_Messager msg, t_GMesh gm)
    {
        t_Simplifyer s = new t_Simplifyer(ref msg);
        s.gm = gm;
        s.s_EH_useCosts = true; s.s_EH_FPr3p = true; s.s_EH_FPr2 = true; s.s_EH_FPr2flatTol = 1e-3;
        s.sT_FAmax = 1e99; s.sT_FAmin = 0; s.sT_foldingNumMin = 0.2; s.sT_FQmin = 0.1;
        s.sT_lminlmed_Min = 0.1; s.sT_lmed2A_Max = 20; s.sT_hvEsMax = 12; s.sT_eLmaxR3 = 1e99;
        s.sT_eLmaxR4 = 1e99; s.sT_eLmaxFac = 5; s.sT_dThres = 0; s.sT_dFac = 0.1;
        s.sT_errMax = 1e99; s.sT_errMaxPores = 1e99; s.sSimp_runs = 1;
        return s;
    }

    static int R(t_GMesh gm, int vi) { return gm.vertices[vi].regions.Count; }
    static bool Same(t_Vector a, t_Vector b) { return (a - b).abs() < 1e-12; }
    static bool OnBox(t_GMesh gm, t_Vector p)
    {
        double t = 1e-9;
        return Math.Abs(p.x) < t || Math.Abs(p.y) < t || Math.Abs(p.z) < t
            || Math.Abs(p.x - gm.Lx) < t || Math.Abs(p.y - gm.Ly) < t || Math.Abs(p.z - gm.Lz) < t;
    }

    [Fact]
    public void BuildHeap_holdsTheSelectedEdgesInCostOrder()
    {
        t_Messager msg = new t_Messager();
        t_GMesh gm = Scan(msg);
        t_Simplifyer s = Simper(msg, gm);

        s.build_eHeap();
        Assert.True(s.isSet_eHeap);
        Assert.Equal(gm.edges.Count, s.heap.data.Count);
        s.initTmpData();
        for (int h = 0; h < s.heap.data.Count; h++)
        {
            int ei = s.heap.data[h].index;
            if (h > 0) Assert.True(s.heap.data[h - 1].value <= s.heap.data[h].value);
            EQ.t_ErrorQuadratic q = s.getQ_ofEsV1V2(gm.edges[ei].nodes[0], gm.edges[ei].nodes[1]);
            Assert.Equal(Module1.dp(s.Es_newPs[ei], q, gm.Lx), s.heap.data[h].value, 12);
            Assert.Equal(h, s.IndsOf_eiInHeap[ei]);
        }

        // edges-only: an end on 3+ regions; no-edges: both ends on <= 2
        s.freeHeap(); s.s_EH_edgesEdgesOnly = true;
        s.build_eHeap();
        int nR3 = gm.edges.Count(e => R(gm, e.nodes[0]) >= 3 || R(gm, e.nodes[1]) >= 3);
        Assert.True(nR3 > 0);
        Assert.Equal(nR3, s.heap.data.Count);
        Assert.All(s.heap.data, d => Assert.True(R(gm, gm.edges[d.index].nodes[0]) >= 3 || R(gm, gm.edges[d.index].nodes[1]) >= 3));
        s.freeHeap(); s.s_EH_edgesEdgesOnly = false; s.s_EH_edgesEdgesNot = true;
        s.build_eHeap();
        Assert.Equal(gm.edges.Count - nR3, s.heap.data.Count);
        s.s_EH_edgesEdgesNot = false;

        // no costs: every new point is the focal point (end with more regions, else midpoint)
        s.freeHeap(); s.s_EH_useCosts = false;
        s.build_eHeap();
        Assert.Equal(gm.edges.Count, s.heap.data.Count);
        for (int ei = 0; ei < gm.edges.Count; ei++)
        {
            int n1 = gm.edges[ei].nodes[0], n2 = gm.edges[ei].nodes[1];
            t_Vector fp = R(gm, n1) > R(gm, n2) ? gm.vertices[n1].coord : R(gm, n2) > R(gm, n1) ? gm.vertices[n2].coord
                : (gm.vertices[n1].coord + gm.vertices[n2].coord) * 0.5;
            Assert.True(Same(s.checkRVE_Boarder(fp, n1, n2), s.Es_newPs[ei]));
        }

        // costs without FP options, fixR4p: an edge at a corner (4+ regions) keeps the corner
        s.freeHeap(); s.s_EH_useCosts = true; s.s_EH_FPr2 = s.s_EH_FPr3p = false; s.s_EH_fixR4p = true;
        s.build_eHeap();
        int nR4 = 0;
        for (int ei = 0; ei < gm.edges.Count; ei++)
        {
            int n1 = gm.edges[ei].nodes[0], n2 = gm.edges[ei].nodes[1];
            if (R(gm, n1) < 4 && R(gm, n2) < 4) continue;
            nR4++;
            Assert.True(Same(s.Es_newPs[ei], s.checkRVE_Boarder(gm.vertices[R(gm, n1) >= R(gm, n2) ? n1 : n2].coord, n1, n2)));
        }
        Assert.True(nR4 > 0);
    }

    [Fact]
    public void ContractHeap_threeRuns_leavesAClosedCompactMeshOnTheBox()
    {
        t_Messager msg = new t_Messager();
        t_GMesh gm = Scan(msg);
        t_Simplifyer s = Simper(msg, gm);
        s.sT_pinchCloseT = s.sT_intersectionT = s.sT_needGrid = true;
        s.sSimp_runs = 3;
        int nF0 = gm.faces.Count;
        List<t_Vertex> onBox = gm.vertices.Where(v => OnBox(gm, v.coord)).ToList();

        s.build_eHeap();
        s.contract_eHeap();

        Assert.False(s.isSet_eHeap);
        Assert.True(gm.faces.Count < nF0 / 2);
        Assert.True(gm.isSet_Vregs && gm.isSet_Enodes && gm.isSet_Efaces && gm.isSet_Vedgs);
        Assert.False(gm.isSet_areaNs || gm.isSet_FsKps || gm.isSet_Grid1);
        // compact: every vertex used, all indices valid, no collapsed face
        bool[] used = new bool[gm.vertices.Count];
        foreach (t_Face f in gm.faces)
        {
            Assert.Equal(3, f.nodes.Distinct().Count());
            foreach (int n in f.nodes) used[n] = true;
        }
        Assert.All(used, u => Assert.True(u));
        // box vertices kept stay on the box (fixRVE); vertex regions as the faces give them
        Assert.True(gm.vertices.Count(v => onBox.Contains(v)) > 50);
        Assert.All(gm.vertices.Where(v => onBox.Contains(v)), v => Assert.True(OnBox(gm, v.coord)));
        for (int vi = 0; vi < gm.vertices.Count; vi++)
        {
            List<int> regs = gm.faces.Where(f => f.nodes.Contains(vi)).SelectMany(f => f.regions).Distinct().OrderBy(r => r).ToList();
            Assert.Equal(regs, gm.vertices[vi].regions.OrderBy(r => r).ToList());
        }
        // every region closed: on each edge exactly two of its faces
        foreach (t_Edge e in gm.edges)
        {
            foreach (var g in e.faces.SelectMany(fi => gm.faces[fi].regions).GroupBy(r => r)) Assert.Equal(2, g.Count());
            Assert.All(e.faces, fi => Assert.True(gm.faces[fi].nodes.Contains(e.nodes[0]) && gm.faces[fi].nodes.Contains(e.nodes[1])));
        }
        // no two faces without a common vertex cut each other
        for (int a = 0; a < gm.faces.Count; a++)
            for (int b = a + 1; b < gm.faces.Count; b++)
            {
                List<int> fa = gm.faces[a].nodes, fb = gm.faces[b].nodes;
                if (fa.Intersect(fb).Any()) continue;
                Assert.False(t_GMesh.Fs_intersect(gm.vertices[fa[0]].coord, gm.vertices[fa[1]].coord, gm.vertices[fa[2]].coord,
                    gm.vertices[fb[0]].coord, gm.vertices[fb[1]].coord, gm.vertices[fb[2]].coord));
            }
    }

    [Fact]
    public void ContractEdge_rejectsFolding_joinedCorners_andPinchClose()
    {
        t_Messager msg = new t_Messager();
        t_GMesh gm = Scan(msg);
        t_Simplifyer s = Simper(msg, gm);
        s.build_eHeap();
        gm.Grid1_get();
        // as contract_eHeap joins them
        s.initTmpData();
        s.setTmpLists();

        // an edge inside a 2-region surface whose collapse passes the local tests
        int ei = s.heap.data.Select(d => d.index).First(e =>
            R(gm, gm.edges[e].nodes[0]) == 2 && R(gm, gm.edges[e].nodes[1]) == 2
            && !gm.vertices[gm.edges[e].nodes[0]].regions.Contains(-1)
            && s.calc_tmpResultingChanges(e) && s.Test_V_haveMin3Es());
        int n1 = gm.edges[ei].nodes[0], n2 = gm.edges[ei].nodes[1];
        t_Vector p1 = gm.vertices[n1].coord, p2 = gm.vertices[n2].coord, pNew = s.Es_newPs[ei];
        s.initTmpData(); s.setTmpLists();

        // past n2's ring: faces flip
        s.Es_newPs[ei] = p2 + (p2 - p1) * 4.0;
        s.contractEdge(ei);
        Assert.Equal(0, s.TestRejections[1]);
        Assert.Equal(1, s.TestRejections[2]);
        s.Es_newPs[ei] = pNew;

        // both ends corners of the same 4 regions
        List<int> r1 = gm.vertices[n1].regions, r2 = gm.vertices[n2].regions;
        gm.vertices[n1].regions = new List<int> { 0, A, B, C };
        gm.vertices[n2].regions = new List<int> { 0, A, B, C };
        s.contractEdge(ei);
        Assert.Equal(1, s.TestRejections[1]);
        gm.vertices[n1].regions = r1; gm.vertices[n2].regions = r2;

        // pinch-close: the nearest vertex outside the patch (the ends and their neighbours)
        HashSet<int> patch = new HashSet<int>();
        foreach (int n in new[] { n1, n2 }) foreach (int e in gm.vertices[n].edges) patch.UnionWith(gm.edges[e].nodes);
        double d0 = Enumerable.Range(0, gm.vertices.Count).Where(v => !patch.Contains(v)).Min(v => (gm.vertices[v].coord - pNew).abs());
        s.sT_pinchCloseT = true; s.sT_dFac = 0; s.sT_dThres = d0 * 1.01;
        s.contractEdge(ei);
        Assert.Equal(1, s.TestRejections[13]);
        Assert.Equal(1, s.tPC_details[0] + s.tPC_details[3] + s.tPC_details[4]);
        Assert.Equal(0, s.TestRejections[0]);
        Assert.False(s.Vs_isCleared[n2]);

        // the same collapse without the pinch-close test is done
        s.sT_pinchCloseT = false;
        s.contractEdge(ei);
        Assert.Equal(1, s.TestRejections[0]);
        Assert.True(s.Vs_isCleared[n2] && s.Es_isCleared[ei]);
        Assert.True(Same(pNew, gm.vertices[n1].coord));
        Assert.All(gm.vertices[n1].edges, e => Assert.DoesNotContain(n2, gm.edges[e].nodes));

        // two ends on the same box face and regions, new point on the plane x=0 that neither lies on
        Func<int, bool> off0 = v => !s.Vs_isCleared[v] && gm.vertices[v].coord.x > 0.5 && gm.vertices[v].regions.Contains(-1) && R(gm, v) == 2;
        int b1 = Enumerable.Range(0, gm.vertices.Count).First(off0);
        s.hn1 = b1;
        s.hn2 = Enumerable.Range(0, gm.vertices.Count).First(v => v != b1 && off0(v) && Module1.ds(gm.vertices[b1].regions, gm.vertices[v].regions));
        Assert.False(s.Test_V_regs(new t_Vector(0, 2.5, 2.5)));
    }
}
