using System;
using System.Collections.Generic;
using EQ;

/// <summary>
/// Shared helpers: text (cx, cy, cz, da), geometry (di, dn, dp, crossProduct, dotProduct) and
/// int lists (dr, ds, dv).
/// </summary>
static class Module1
{
    private static readonly char[] white = { ' ', '\t', '\r', '\n' };
    private const int lineWidth = 70;

    /// <summary>splits a line at white space, without empty parts</summary>
    public static string[] cx(string line)
    {
        return line.Split(white, StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// wraps a long text into lines of lineWidth, each continuation after "\n "
    /// </summary>
    public static string cy(string text)
    {
        string s = "";
        while (text.Length > lineWidth)
        {
            s += text.Substring(0, lineWidth) + "\n ";
            text = text.Substring(lineWidth);
        }
        return s + text;
    }

    /// <summary>elapsed time since start as text</summary>
    public static string cz(DateTime start)
    {
        TimeSpan t = DateTime.Now - start;
        if (t.TotalSeconds < 60) return t.TotalSeconds.ToString("0.00") + " s";
        return ((int)t.TotalMinutes).ToString() + " min " + t.Seconds.ToString() + " s";
    }

    /// <summary>n right-aligned in width characters</summary>
    public static string da(int n, int width)
    {
        return n.ToString().PadLeft(width);
    }

    /// <summary>
    /// face quality as Test_F_Q_minAmed computes it: area / ((lmin + 4 r) lmin lmed)^(2/3), r the
    /// inradius; sortedEdgeLengths gets the three edge lengths, shortest first.
    /// </summary>
    public static double di(t_Vector p0, t_Vector p1, t_Vector p2, double area, ref List<double> sortedEdgeLengths)
    {
        sortedEdgeLengths.Clear();
        sortedEdgeLengths.Add((p1 - p0).abs());
        sortedEdgeLengths.Add((p2 - p0).abs());
        sortedEdgeLengths.Add((p2 - p1).abs());
        sortedEdgeLengths.Sort();
        double l0 = sortedEdgeLengths[0], l1 = sortedEdgeLengths[1], l2 = sortedEdgeLengths[2];
        double r = area * 2.0 / (l0 + l1 + l2);
        return area / Math.Pow((l0 + 4.0 * r) * l0 * l1, 2.0 / 3.0);
    }

    /// <summary>the plane quadric of a face, from a point on it and its unit normal</summary>
    public static t_ErrorQuadratic dn(t_Vector p0, t_Vector p1, t_Vector p2, t_Vector unitNormal)
    {
        double d = -dotProduct(unitNormal, p0);
        return new t_ErrorQuadratic(unitNormal.x, unitNormal.y, unitNormal.z, d);
    }

    /// <summary>cost of a point: Q's error relative to the box (divided by Lx squared)</summary>
    public static double dp(t_Vector point, t_ErrorQuadratic Q, double Lx)
    {
        return Q.error(point) / (Lx * Lx);
    }

    /// <summary>adds value to list unless listed</summary>
    public static void dr(int value, ref List<int> list)
    {
        if (!list.Contains(value)) list.Add(value);
    }

    /// <summary>true when every item of b is in a</summary>
    public static bool ds(List<int> a, List<int> b)
    {
        for (int i = 0; i < b.Count; i++)
            if (!a.Contains(b[i])) return false;
        return true;
    }

    /// <summary>the items of a that are also in b</summary>
    public static List<int> dv(List<int> a, List<int> b)
    {
        List<int> r = new List<int>();
        for (int i = 0; i < a.Count; i++)
            if (b.Contains(a[i]) && !r.Contains(a[i])) r.Add(a[i]);
        return r;
    }

    public static t_Vector crossProduct(t_Vector a, t_Vector b)
    {
        return new t_Vector(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
    }

    public static double dotProduct(t_Vector a, t_Vector b)
    {
        return a.x * b.x + a.y * b.y + a.z * b.z;
    }
}
