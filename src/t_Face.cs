/*
 * Stores a triangle as three vertex indices plus the two region indices it separates; copyFrom
 * refills the existing lists in place.
 */
using System.Collections.Generic;

class t_Face
{
    public List<int> nodes;
    public List<int> regions;
    /// <summary>
    /// A triangle of three vertex indices between the regions r0 and r1.
    /// </summary>
    public t_Face(int n0, int n1, int n2, int r0, int r1)
    {
        nodes = new List<int>(3);
        nodes.Add(n0); nodes.Add(n1); nodes.Add(n2);
        regions = new List<int>(2);
        regions.Add(r0); regions.Add(r1);
    }
    /// <summary>
    /// Starts with empty lists, ready to be filled by copyFrom.
    /// </summary>
    public t_Face()
    {
        nodes = new List<int>(3);
        regions = new List<int>(2);
    }
    /// <summary>
    /// Clears first, so no old indices stay behind.
    /// </summary>
    public void copyFrom(t_Face f)
    {
        nodes.Clear();
        for (int i = 0; i < f.nodes.Count; i++)
            nodes.Add(f.nodes[i]);
        regions.Clear();
        for (int i = 0; i < f.regions.Count; i++)
            regions.Add(f.regions[i]);
    }
};
