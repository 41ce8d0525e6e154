/*
 * Tests the voxel image class on tiny images: a *.val save/read round trip, NullRegionNrs,
 * splitRegions with and without remark lines, and scanGrid. Vox fills data x-fastest from a label
 * list and gives each image its own temp file; Log returns the plain message text. Scan meshes a
 * 4x3x3 two-material block holding one pore voxel, with or without adjustEdges/fairRVE. The last
 * two tests check that every region is closed around each edge, and that the -1 faces lie on the
 * box and cover its whole area.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using Xunit;

public class VoxJobs
{
    static t_VOX Vox(ref t_Messager msg, int nx, int ny, int nz, double l, params int[] labels)
    {
        t_VOX v = new t_VOX(ref msg);
        v.filename = Path.Combine(Path.GetTempPath(), "voxjobs_" + Guid.NewGuid().ToString("N") + ".val");
        v.Nx = nx; v.Ny = ny; v.Nz = nz; v.l = l; v.Lx = nx * l; v.Ly = ny * l; v.Lz = nz * l;
        v.data = new int[nx, ny, nz];
        // Flat index n maps to x = n%nx, y = (n/nx)%ny, z = n/(nx·ny); with nx=3, ny=2, n=7 gives
        // (1,0,1). Voxels with no label stay 0.
        for (int n = 0; n < labels.Length; n++) v.data[n % nx, (n / nx) % ny, n / (nx * ny)] = labels[n];
        return v;
    }

    static string Log(t_Messager msg)
    {
        string mes = "", memo = "", mesM = "";
        msg.readMsgMem(ref mes, ref memo, ref mesM);
        // Only the plain message text is returned; the other two outputs are dropped.
        return mes;
    }

    [Fact]
    public void SaveVal_ReadVal_GiveTheSameImage()
    {
        t_Messager msg = new t_Messager();
        // l is compared exactly after reading, so the file has to keep 1/3 at full double
        // precision.
        t_VOX v = Vox(ref msg, 3, 2, 2, 1.0 / 3, 0, 100001, 100001, 200003, 0, 100001, 7, 0, 200003, 200003, 0, 100001);
        v.saveVal();
        t_VOX w = new t_VOX(ref msg);
        w.filename = v.filename;
        w.readVal();
        // The file is deleted before the asserts, so a failing assert leaves nothing behind.
        File.Delete(v.filename);
        Assert.DoesNotContain("exception", Log(msg));
        Assert.Equal(new[] { 3, 2, 2 }, new[] { w.Nx, w.Ny, w.Nz });
        Assert.Equal(1.0 / 3, w.l);
        Assert.Equal(v.Lx, w.Lx); Assert.Equal(v.Ly, w.Ly); Assert.Equal(v.Lz, w.Lz);
        Assert.Equal(v.data, w.data);
        // The sorted distinct labels: 0 and 7 fall in material 0, 100001 in 1 and 200003 in 2.
        Assert.Equal(new List<int> { 0, 7, 100001, 200003 }, w.particles);
        Assert.Equal(new List<int> { 0, 1, 2 }, w.materials);
    }

    [Fact]
    public void NullRegionNrs_MovesLabelsAboveNullValueToMaterial1()
    {
        t_Messager msg = new t_Messager();
        t_VOX v = Vox(ref msg, 5, 1, 1, 1.0, 0, 2, 3, 100002, 3);
        v.maxNullValue = 2;
        v.NullRegionNrs();
        // Only label 3 changes, becoming 100003, the next number after 100002. 0, 2 and 100002
        // stay.
        Assert.Equal(new[,,] { { { 0 } }, { { 2 } }, { { 100003 } }, { { 100002 } }, { { 100003 } } }, v.data);
        Assert.Equal(new List<int> { 0, 2, 100002, 100003 }, v.particles);
        Assert.Equal(new List<int> { 0, 1 }, v.materials);
        // One label was changed, covering two voxels.
        Assert.Contains("1 labels changed (2 voxels)", Log(msg));
    }

    [Fact]
    public void SplitRegions_Gives6ConnectedPiecesTheNextFreeParticleNumber()
    {
        foreach (bool ansys in new[] { false, true })
        {
            t_Messager msg = new t_Messager();
            // 100001 at (0,0,0) and at (1,1,0)-(1,1,1): (diagonal contact only); 0 at (1,0,0) and (0,1,0)-(0,1,1)
            t_VOX v = Vox(ref msg, 2, 2, 2, 1.0, 100001, 0, 0, 100001, 100004, 200009, 0, 100001);
            v.printAnsysRem = ansys;
            v.splitRegions();
            // The first piece of each label keeps it. The second 100001 piece gets 100005 (after
            // 100004), and the second 0 piece gets 1.
            Assert.Equal(new[] { 100001, 0, 1, 100005, 100004, 200009, 1, 100005 },
                new[] { v.data[0, 0, 0], v.data[1, 0, 0], v.data[0, 1, 0], v.data[1, 1, 0], v.data[0, 0, 1], v.data[1, 0, 1], v.data[0, 1, 1], v.data[1, 1, 1] });
            Assert.Equal(new List<int> { 0, 1, 100001, 100004, 100005, 200009 }, v.particles);
            string log = Log(msg);
            Assert.Contains(" 2 new regions\n", log);
            string[] rem = log.Split('\n').Where(s => s.StartsWith("!")).ToArray();
            // Remark lines start with "!" and only appear when printAnsysRem is set.
            if (ansys) Assert.Equal(new[] { "! region 1 <- orig. part 0", "! region 100005 <- orig. part 100001" }, rem);
            else Assert.Empty(rem);
        }
    }

    // two materials side by side (x < 2: 100001, else 200001), a pore (0) inside
    static t_GMesh Scan(bool adjust)
    {
        t_Messager msg = new t_Messager();
        t_VOX v = Vox(ref msg, 4, 3, 3, 0.5);
        for (int k = 0; k < 3; k++)
            for (int j = 0; j < 3; j++)
                for (int i = 0; i < 4; i++) v.data[i, j, k] = i < 2 ? 100001 : 200001;
        // The pore at (1,1,1) touches no box face; its +x neighbour is in 200001.
        v.data[1, 1, 1] = 0;
        t_GMesh gm = new t_GMesh(ref msg);
        gm.autoReconstruct = false;
        t_MTgenerator mt = new t_MTgenerator(ref msg);
        mt.adjustEdges = adjust; mt.fairRVE = adjust;
        mt.setHandles(ref v, ref gm);
        mt.scanGrid();
        return gm;
    }

    [Fact]
    public void ScanGrid_GivesAClosedMultiRegionMesh()
    {
        t_GMesh gm = Scan(false);
        Assert.NotEmpty(gm.faces);
        // Every face has to separate two different regions.
        Assert.All(gm.faces, f => Assert.NotEqual(f.regions[0], f.regions[1]));
        gm.Vregs_get();
        gm.Enodes_Efaces_Vedges_get();
        foreach (t_Edge e in gm.edges)
        {
            List<int> rs = e.faces.SelectMany(f => gm.faces[f].regions).ToList();
            // Each region around an edge lies on exactly two of its faces, so that region is
            // closed there.
            foreach (int r in rs.Distinct()) Assert.Equal(2, rs.Count(x => x == r));
        }
        Assert.Equal(new List<int> { -1, 0, 100001, 200001 }, gm.vertices.SelectMany(p => p.regions).Distinct().OrderBy(x => x).ToList());
    }

    [Fact]
    public void ScanGrid_AdjustFair_KeepsVerticesInBoxAndMinus1CoversIt()
    {
        t_GMesh gm = Scan(true);
        double[] L = { gm.Lx, gm.Ly, gm.Lz };
        // 4, 3 and 3 voxels of 0.5.
        Assert.Equal(new[] { 2.0, 1.5, 1.5 }, L);
        foreach (t_Vertex p in gm.vertices)
        {
            double[] c = { p.coord.x, p.coord.y, p.coord.z };
            for (int d = 0; d < 3; d++) Assert.InRange(c[d], 0, L[d]);
        }
        double area = 0;
        foreach (t_Face f in gm.faces.Where(f => f.regions.Contains(-1)))
        {
            t_Vector[] q = f.nodes.Select(n => gm.vertices[n].coord).ToArray();
            Func<t_Vector, int, double> cd = (p, d) => d == 0 ? p.x : d == 1 ? p.y : p.z;
            // The comparison is exact, so every outer face has to lie exactly on a box plane.
            Assert.Contains(Enumerable.Range(0, 3), d => q.All(p => cd(p, d) == 0) || q.All(p => cd(p, d) == L[d]));
            area += Module1.crossProduct(q[1] - q[0], q[2] - q[0]).abs() / 2;
        }
        // 2(2·1.5 + 1.5·1.5 + 2·1.5) = 16.5, the full box surface.
        Assert.Equal(2 * (L[0] * L[1] + L[1] * L[2] + L[0] * L[2]), area, 9);
    }
}
