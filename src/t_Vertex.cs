/*
 * Stores a mesh vertex's position plus three integer lists for its regions, neighbours and edges.
 * copyFrom replaces every list's contents from another vertex, so afterwards neither shares a list
 * with the other.
 */
using System.Collections.Generic;

class t_Vertex
{
    public t_Vector coord;
    public List<int> regions;
    public List<int> neighbors;
    public List<int> edges;

    public t_Vertex(t_Vector p)
    {
        coord = p;
        regions = new List<int>();
        neighbors = new List<int>();
        edges = new List<int>();
    }
    /// <summary>
    /// Copies element by element into this vertex's own lists, like t_Edge.copyFrom.
    /// </summary>
    public void copyFrom(t_Vertex v)
    {
        coord = v.coord;
        regions.Clear();
        for (int i = 0; i < v.regions.Count; i++)
            regions.Add(v.regions[i]);
        neighbors.Clear();
        for (int i = 0; i < v.neighbors.Count; i++)
            neighbors.Add(v.neighbors[i]);
        edges.Clear();
        for (int i = 0; i < v.edges.Count; i++)
            edges.Add(v.edges[i]);
    }
    public string printRegs()
    {
        // Each label is preceded by a space, so an empty list gives an empty string.
        string s = "";
        for (int i = 0; i < regions.Count; i++)
            s += " " + regions[i].ToString();
        return s;
    }
};
