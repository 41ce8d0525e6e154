using System.Collections.Generic;
//For the voxel boundary mesh/edge graph models to help identify molecular and facial cavities, a simple edge graph structure
//Is used containing the handles to the nodes/vertices defining each edge, and the handles to the cubic faces each edge borders. 
class t_Edge
{
    public List<int> nodes;
    public List<int> faces;
    /// <summary>
    /// Starts with exactly two nodes and one bordering face; further faces are appended later.
    /// </summary>
    public t_Edge(int n0, int n1, int f)
    {
        nodes = new List<int>(2);
        nodes.Add(n0); nodes.Add(n1);
        faces = new List<int>(1);
        faces.Add(f);
    }
    public t_Edge()
    {
        nodes = new List<int>(2);
        faces = new List<int>();
    }
    /// <summary>
    /// Copies element by element into this edge's own lists, so later changes to either edge do not
    /// affect the other; both lists are cleared first, so an empty source leaves this edge empty.
    /// </summary>
    public void	copyFrom(t_Edge e)
    {
        nodes.Clear();
        for (int i = 0; i < e.nodes.Count; i++)
            nodes.Add(e.nodes[i]);
        faces.Clear();
        for (int i = 0; i < e.faces.Count; i++)
            faces.Add(e.faces[i]);
    }
    /// <summary>
    /// Setting Capacity to Count frees unused slots; any later Add on either list makes it allocate
    /// again.
    /// </summary>
    public void adjustListSizes()
    {
        nodes.Capacity = nodes.Count;
        faces.Capacity = faces.Count;
    }
};
