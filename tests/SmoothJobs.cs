/*
 * Tests the smoother on tiny meshes. One test checks that lambda 1 is refused through the confirm
 * dialog. It then runs five lambda/mu pass pairs, calling setValidNs, setDeltas and
 * CheckApplyDeltas in doSmoothN's order, follows one inner vertex towards its neighbour mean, and
 * checks that coordinates on box faces stay there. The other stretches the short edge of a
 * two-triangle kite and checks lengths, log entries and that the smoother's mesh handle is
 * cleared; with fixRVE the end on x=0 keeps its x.
 */
using System;
using System.Collections.Generic;
using Xunit;

/// <summary>
/// Tests in the same xUnit collection run one after another, never in parallel with each other.
/// </summary>
[Collection("boxes")]
public class SmoothJobs
{
    static t_GMesh scanned(ref t_Messager msg)
    {   // 4^3 box of matrix (0) with a 2^3 particle 100001 inside, one 200002 in a corner
        var vox = new t_VOX(ref msg) { filename = "t.val", Nx = 4, Ny = 4, Nz = 4, l = 1, Lx = 4, Ly = 4, Lz = 4 };
        vox.data = new int[4, 4, 4];
        // Indices 1 and 2 on each axis give a 2x2x2 block that touches no box face; every voxel
        // not set stays 0.
        for (int i = 1; i < 3; i++) for (int j = 1; j < 3; j++) for (int k = 1; k < 3; k++) vox.data[i, j, k] = 100001;
        // One voxel at the origin, touching three box faces.
        vox.data[0, 0, 0] = 200002;
        var gm = new t_GMesh(ref msg);
        var mt = new t_MTgenerator(ref msg);
        mt.setHandles(ref vox, ref gm);
        // scanGrid reads the image and fills the mesh through the handles, so setHandles has to
        // come first.
        mt.scanGrid();
        return gm;
    }

    [Fact]
    public void LambdaMuPass_KeepsBoxFaces_MovesInnerVertexToMean()
    {
        var msg = new t_Messager();
        var gm = scanned(ref msg);
        gm.fixRVE = true; gm.fixRVE_tol = 1e-6;
        var sm = new t_Smoother(ref msg) { k_BP = 0.1, lambda = 1.0, skipDist = 0.0 };
        sm.gm = gm;
        // lambda 1: the gain at the highest frequency is -3.2, so the settings are shown as bad
        using (FormJobs.Answer("bad smooth parameters!", System.Windows.Forms.DialogResult.Cancel))
        using (FormJobs.Answer("confirm smooth parameters:", System.Windows.Forms.DialogResult.Cancel))
            Assert.False(sm.getConfirmValues());
        Assert.Contains("settings will enhance noise", sm.valS);
        // These values give k_BP = 1/0.6314 + 1/(-0.674) ≈ 1.5838 - 1.4837 ≈ 0.1, the pass band
        // set above.
        sm.lambda = 0.6314; sm.mu = -0.674;
        // as doSmoothN: init, valid Ns, then lambda/mu passes
        gm.Vregs_get(); gm.Vneighs_get();
        int n = gm.vertices.Count;
        // setValidNs fills these lists, so each one is allocated first.
        var validNs = new List<int>[n]; var nearNs = new bool[n];
        for (int i = 0; i < n; ++i) validNs[i] = new List<int>();
        sm.setValidNs(ref validNs);
        var d = new double[n, 3];
        Func<t_Vector, double[]> xyz = p => new[] { p.x, p.y, p.z };
        double[] L = { gm.Lx, gm.Ly, gm.Lz };
        var onFace = new bool[n, 3];
        for (int i = 0; i < n; ++i) for (int a = 0; a < 3; a++)
            { double c = xyz(gm.vertices[i].coord)[a]; onFace[i, a] = Math.Abs(c) < 1e-9 || Math.Abs(c - L[a]) < 1e-9; }
        int inner = -1; t_Vector mean = new t_Vector();
        // Takes the first vertex off all box planes whose valid-neighbour mean lies more than 1e-3
        // away; the loop stops once inner is set.
        for (int i = 0; i < n && inner < 0; ++i)
        {
            if (onFace[i, 0] || onFace[i, 1] || onFace[i, 2] || validNs[i].Count == 0) continue;
            var m = new t_Vector();
            foreach (int j in validNs[i]) m = m + gm.vertices[j].coord;
            m = m / validNs[i].Count;
            if ((m - gm.vertices[i].coord).abs() > 1e-3) { inner = i; mean = m; }
        }
        Assert.True(inner >= 0);
        t_Vector old = gm.vertices[inner].coord;
        for (int it = 0; it < 5; it++)
        {
            // The flag is true before each lambda step and false before each mu step.
            sm.setDeltas(ref d, ref validNs, ref nearNs, true);
            sm.CheckApplyDeltas(ref d, sm.lambda);
            if (it == 0)
            {   // lambda step: old + lambda*(mean-old)
                // With lambda 0.6314 the vertex moves 63.14% of the way from old to the mean.
                t_Vector want = old + (mean - old) * sm.lambda;
                Assert.True((gm.vertices[inner].coord - want).abs() < 1e-12);
                Assert.True((gm.vertices[inner].coord - mean).abs() < (old - mean).abs());
            }
            sm.setDeltas(ref d, ref validNs, ref nearNs, false);
            sm.CheckApplyDeltas(ref d, sm.mu);
        }
        // Counts every vertex/axis pair that began on a box plane, so the check below is never
        // empty.
        int held = 0;
        for (int i = 0; i < n; ++i) for (int a = 0; a < 3; a++)
            if (onFace[i, a]) { held++; double c = xyz(gm.vertices[i].coord)[a]; Assert.True(Math.Abs(c) < 1e-9 || Math.Abs(c - L[a]) < 1e-9); }
        Assert.True(held > 0);
    }

    // short edge AB (0.1) between C and D (~1 away), Lx=Ly=Lz=4
    static t_GMesh kite(ref t_Messager msg, double ax)
    {
        // AB is 0.1 long; C and D sit 1 above and below AB's midpoint x in y.
        var gm = new t_GMesh(ref msg) { Lx = 4, Ly = 4, Lz = 4 };
        gm.addVertex(new t_Vector(ax, 2, 2)); gm.addVertex(new t_Vector(ax + 0.1, 2, 2));
        gm.addVertex(new t_Vector(ax + 0.05, 3, 2)); gm.addVertex(new t_Vector(ax + 0.05, 1, 2));
        gm.addFace(0, 1, 2, 0, 100001); gm.addFace(1, 0, 3, 0, 100001);
        return gm;
    }

    [Fact]
    public void StretchShortEdges_LengthensShortEdge_LeavesLongOnes_HoldsBoxFace()
    {
        var msg = new t_Messager();
        var gm = kite(ref msg, 1.0);
        // Only AB is shorter than 0.5; the four edges to C and D are about 1.001 long.
        var sm = new t_Smoother(ref msg) { SE_eLmax = 0.5, SE_factor = 2.0, SE_repetitions = 2 };
        sm.gm = gm;   // as button_stretchShortEdges_Click
        sm.stretch_shortEdges();
        Assert.True(gm.isSet_Vregs && gm.isSet_Vedgs && gm.isSet_Enodes);
        Assert.Equal(0.4, (gm.vertices[1].coord - gm.vertices[0].coord).abs(), 9); // 0.1*2*2
        // The midpoint 1.05 stays: 0.4/2 either side gives 0.85 and 1.25.
        Assert.Equal(0.85, gm.vertices[0].coord.x, 9);       // both ends moved apart
        Assert.Equal(1.25, gm.vertices[1].coord.x, 9);
        Assert.Equal(3.0, gm.vertices[2].coord.y, 12);       // long edges' far ends stay
        Assert.Equal(1.05, gm.vertices[3].coord.x, 12);
        string mes = "", memo = "", mesM = "";
        msg.readMsgMem(ref mes, ref memo, ref mesM);
        // SE_repetitions is 2 here, and the memo is expected to hold both "0001: 1" and "0002: 1".
        Assert.Contains("0001: 1\n", mesM); Assert.Contains("0002: 1\n", mesM);
        Assert.Contains("done (", mes);
        // stretch_shortEdges leaves sm.gm null, so the handle has to be set again before the next
        // run.
        Assert.Null(sm.gm);

        // fixRVE: A on the box face x=0 keeps x, only B moves out
        gm = kite(ref msg, 0.0); gm.fixRVE = true; gm.fixRVE_tol = 1e-6;
        sm.gm = gm; sm.SE_repetitions = 1;
        sm.stretch_shortEdges();
        // The edge around midpoint 0.05 would reach 0.2, but A is held on x=0 and only B takes its
        // half step: 0.05 + 0.1 = 0.15.
        Assert.Equal(0.0, gm.vertices[0].coord.x, 12);
        Assert.Equal(0.15, gm.vertices[1].coord.x, 9);
    }
}
