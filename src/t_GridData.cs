using System;
using System.Collections.Generic;

/// <summary>
/// Uniform grid of cubic cells over the box: each cell lists the faces whose bounding box meets it
/// and the vertices inside it. A new t_GridData is empty (no cells) until set.
/// </summary>
class t_GridData
{
    public int nx, ny, nz;
    public double h;
    public List<int>[,,] Fs;
    public List<int>[,,] Vs;

    public void set(double cellLength, double Lx, double Ly, double Lz)
    {
        h = cellLength;
        nx = Math.Max(1, (int)Math.Ceiling(Lx / h));
        ny = Math.Max(1, (int)Math.Ceiling(Ly / h));
        nz = Math.Max(1, (int)Math.Ceiling(Lz / h));
        Fs = new List<int>[nx, ny, nz];
        Vs = new List<int>[nx, ny, nz];
        for (int i = 0; i < nx; i++)
            for (int j = 0; j < ny; j++)
                for (int k = 0; k < nz; k++) { Fs[i, j, k] = new List<int>(); Vs[i, j, k] = new List<int>(); }
    }

    /// <summary>cell index of a coordinate, clamped into the grid</summary>
    public int cell(double c, int n)
    {
        int i = (int)Math.Floor(c / h);
        if (i < 0) i = 0;
        if (i > n - 1) i = n - 1;
        return i;
    }

    public void addFace(int fi, t_Vector lo, t_Vector hi)
    {
        for (int i = cell(lo.x, nx); i <= cell(hi.x, nx); i++)
            for (int j = cell(lo.y, ny); j <= cell(hi.y, ny); j++)
                for (int k = cell(lo.z, nz); k <= cell(hi.z, nz); k++)
                    if (!Fs[i, j, k].Contains(fi)) Fs[i, j, k].Add(fi);
    }

    // corners of a triangle's bounding box
    public static t_Vector bbMin(t_Vector a, t_Vector b, t_Vector c) { return new t_Vector(Math.Min(a.x, Math.Min(b.x, c.x)), Math.Min(a.y, Math.Min(b.y, c.y)), Math.Min(a.z, Math.Min(b.z, c.z))); }
    public static t_Vector bbMax(t_Vector a, t_Vector b, t_Vector c) { return new t_Vector(Math.Max(a.x, Math.Max(b.x, c.x)), Math.Max(a.y, Math.Max(b.y, c.y)), Math.Max(a.z, Math.Max(b.z, c.z))); }

    public void addVertex(int vi, t_Vector p) { Vs[cell(p.x, nx), cell(p.y, ny), cell(p.z, nz)].Add(vi); }
    public void removeVertex(int vi, t_Vector p) { Vs[cell(p.x, nx), cell(p.y, ny), cell(p.z, nz)].Remove(vi); }

    /// <summary>
    /// the faces (Fs) or vertices (Vs) listed in the cells that the box lo..hi meets, each once
    /// </summary>
    public List<int> near(List<int>[,,] lists, t_Vector lo, t_Vector hi)
    {
        List<int> r = new List<int>();
        for (int i = cell(lo.x, nx); i <= cell(hi.x, nx); i++)
            for (int j = cell(lo.y, ny); j <= cell(hi.y, ny); j++)
                for (int k = cell(lo.z, nz); k <= cell(hi.z, nz); k++)
                    foreach (int n in lists[i, j, k])
                        if (!r.Contains(n)) r.Add(n);
        return r;
    }
}
