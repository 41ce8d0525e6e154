using System.Collections.Generic;

/// <summary>
/// A list of (value, index) pairs that can be sorted ascending by value.
/// </summary>
class t_StructListSorter
{
    public struct t_Entry
    {
        public double value;
        public int index;
    }

    public List<t_Entry> data;

    public t_StructListSorter() { data = new List<t_Entry>(); }

    public void addEntry(double value, int index)
    {
        t_Entry e; e.value = value; e.index = index;
        data.Add(e);
    }
    public void addValue(int i, double v)
    {
        t_Entry e = data[i]; e.value += v; data[i] = e;
    }
    public void setValue(int i, double v)
    {
        t_Entry e = data[i]; e.value = v; data[i] = e;
    }
    public void sortData()
    {
        data.Sort((a, b) => a.value.CompareTo(b.value));
    }
}
