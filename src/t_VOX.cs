using System;
using System.Collections.Generic;

class t_VOX
{
    public t_Messager msg;
    public string filename;
    public int Nx, Ny, Nz;
    public double l, Lx, Ly, Lz;
    public int[,,] data;
    public List<int> particles, materials;
    public int maxNullValue;
    public bool printAnsysRem;

    public t_VOX(ref t_Messager _msg) { msg = _msg; particles = new List<int>(); materials = new List<int>(); filename = ""; }
    public string statusString() { return Module1.cy(filename); }
    public void readVal() { throw new NotImplementedException(); }
    public void saveVal() { throw new NotImplementedException(); }
    public string printPartMat(string title, List<int> list) { throw new NotImplementedException(); }
    public void NullRegionNrs() { throw new NotImplementedException(); }
    public void splitRegions() { throw new NotImplementedException(); }
}
