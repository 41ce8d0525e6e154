/*
 * Holds a triangulated surface mesh of a box-shaped volume and derives, frees, rescales, loads,
 * saves, exports and checks it. The mesh is made of vertices, faces that carry two region ids, and
 * optional edges. Faces are the primary data: reconstructGM reads the fng_* request flags, builds
 * the derived data in dependency order, then frees whatever is flagged -1. The derived data are
 * vertex regions, neighbours, edges, area vectors, per-face Kp's and a spatial grid, and the
 * isSet_* flags record which of them currently exist. Region -1 marks the box-boundary side of a
 * face, and a region id divided by 100000 acts as a material number. Progress and results all go
 * through the shared t_Messager msg.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EQ;

partial class t_GMesh {
  /// <summary>
  /// Every index stored elsewhere (face and edge nodes, vertex neighbours, grid cells) is a
  /// position in this list, so its order must not change while derived data exists.
  /// </summary>
  public List<t_Vertex> vertices;
  /// <summary>
  /// Each face holds three vertex indices in nodes and the ids of the regions on its two sides in
  /// regions. Region -1 is the side the code treats as the RVE boundary (hideRVE, fairRVE_MT,
  /// getPartSurfs).
  /// </summary>
  public List<t_Face> faces;
  /// <summary>
  /// Filled only by Enodes_Efaces_Vedges_get: each edge holds its two vertex indices and the
  /// indices of all faces that use it.
  /// </summary>
  public List<t_Edge> edges;
  /// <summary>
  /// Box edge lengths. Vertices are snapped to 0 and to these values, they are scaled together with
  /// the coordinates, and the grid cell size is taken from them.
  /// </summary>
  public double Lx, Ly, Lz;
  public string filename;
  /// <summary>
  /// Text that saveSM writes to the .RTB.txt file and then empties.
  /// </summary>
  public string tmpRTBcontent;
  /// <summary>
  /// Options read by write_tmpSurf; callTV is only handed on to msg at its end.
  /// </summary>
  public bool hideRVE, MatOnly, regions_tmpSurf, excludeNull, callTV, smEdgesOnly;
  /// <summary>
  /// One particle number per entry for write_tmpSurf. Blank entries and entries starting with '!'
  /// are skipped, and when the array is null all faces are written.
  /// </summary>
  public string[] singlePartsText;
  /// <summary>
  /// Here only reported by get_fixRVE_String.
  /// </summary>
  public bool fixRVE;
  public double fixRVE_tol;
  public bool autoReconstruct;
  /// <summary>
  /// Requests for reconstructGM: 1 builds the matching data, -1 frees it, and any other value
  /// leaves it as it is.
  /// </summary>
  public Int16 fng_Vregs, fng_Vneighs, fng_Vedgs, fng_Enodes, fng_Efaces, fng_areaNs, fng_Grid1, fng_FsKps;
  /// <summary>
  /// Record which derived data currently exists. Builders set them; free methods and scaleGM clear
  /// them; statusString and the on-demand callers read them.
  /// </summary>
  public bool isSet_Vregs, isSet_Vneighs,isSet_Vedgs, isSet_Enodes, isSet_Efaces, isSet_areaNs, isSet_Grid1, isSet_FsKps;
  /// <summary>
  /// Per-face area vector from areaNs_get, indexed like faces; FsKps_get needs it.
  /// </summary>
  public t_Vector[] Fs_areaNs;
  /// <summary>
  /// Per-face result of Module1.dn, indexed like faces.
  /// </summary>
  public t_ErrorQuadratic[] Fs_Kps;
  public t_GridData grid;
  /// <summary>
  /// Number of cells along the longest box side, or along the shortest when gridN_asMin is set.
  /// </summary>
  public int gridN_inp;
  public bool gridN_asMin;
  /// <summary>
  /// Longest edge length, set by Enodes_Efaces_Vedges_get.
  /// </summary>
  public double eLmax;
  /// <summary>
  /// Distance below which testVs_pinchclose reports a vertex pair.
  /// </summary>
  public double pc_dmin;
  public t_Messager msg;

  public t_GMesh(ref t_Messager m) {
    // The messager object passed in is kept and receives all progress text and reports.
    msg= m;
    vertices= new List<t_Vertex>();
    faces= new List<t_Face>();
    edges= new List<t_Edge>();
    // Derived data starts out unset, matching the isSet_* flags, which default to false.
    Fs_areaNs=null;
    Fs_Kps=null;
    grid=new t_GridData();
    filename="path\\file";
  }

//-SHOW, SET

  public string statusString() {
    // Each derived structure is named only when its isSet_* flag is true, so the text shows what a
    // following operation can rely on.
    string s;  int j,k,i; double sx,sy,sz;
    s= Module1.cy(filename);
    k= vertices.Count;
    s= s+"\nvertices: "+k.ToString("N0");  s= s+" (coords";
    if(isSet_Vregs) s= s+", regs";  if(isSet_Vneighs) s= s+", neighs"; if(isSet_Vedgs) s= s+", edges";  s= s+")";
    j= faces.Count;
    s= s+"\nfaces   : "+j.ToString("N0");  s= s+" (nodes, regs)";
    i= edges.Count;
    s= s+"\nedges   : "+i.ToString("N0");
    if(isSet_Enodes) s= s+" (nodes";  if(isSet_Efaces) s= s+", faces";  if(edges.Count>0) s= s+")";
    sx= Lx;
    s= s+"\nLx = "+sx.ToString("0.00000e+0")+" |";
    sy= Ly;
    s= s+"\nLy = "+sy.ToString("0.00000e+0")+" |";
    sz= Lz;
    s= s+"\nLz = "+sz.ToString("0.00000e+0")+" |";
    if(isSet_areaNs) s= s+"  [areaNs]";  if(isSet_FsKps) s= s+"  [Kp's(Fs)]";   if(isSet_Grid1) s= s+"  [Grid1]";
    return s;
  }

  public string get_fixRVE_String() {
    string s;  double tol;
    // When fixRVE is off only the flag is shown; the tolerance is appended only when it is on.
    s= "fixRVE="+fixRVE.ToString();
    if(fixRVE) { tol=fixRVE_tol;  s= s+" (tol="+tol.ToString("0.0e+0")+")"; }
    return s;
  }

//-GM

  public void addVertex(t_Vector p) {
    vertices.Add(new t_Vertex(p));
  }

  public void addFace(int ni1,int ni2,int ni3, int r1,int r2) {
    faces.Add(new t_Face(ni1,ni2,ni3, r1,r2));
  }

  /// <summary>
  /// On the three coordinate planes through the origin, a vertex whose other coordinate sits
  /// exactly half a voxel short of the box side is moved onto that side. For example, with Ly=10
  /// and lvox=1 a vertex at x=0, y=9.5 gets y=10. The tests use exact equality, so only coordinates
  /// that match the half-voxel value bit for bit are moved.
  /// </summary>
  public void adjustMTedges(double lvox) { int a;
    msg.add_mesM("> adjust RVE(MT)-edges.\n");
    msg.status_memo="adjust RVE-edges..";
    for(a=0; a<vertices.Count; a++) {
      if(vertices[a].coord.x==0 && vertices[a].coord.y==Ly-lvox*0.5) vertices[a].coord.y=Ly;
      if(vertices[a].coord.y==0 && vertices[a].coord.x==Lx-lvox*0.5) vertices[a].coord.x=Lx;
      if(vertices[a].coord.x==0 && vertices[a].coord.z==Lz-lvox*0.5) vertices[a].coord.z=Lz;
      if(vertices[a].coord.z==0 && vertices[a].coord.x==Lx-lvox*0.5) vertices[a].coord.x=Lx;
      if(vertices[a].coord.z==0 && vertices[a].coord.y==Ly-lvox*0.5) vertices[a].coord.y=Ly;
      if(vertices[a].coord.y==0 && vertices[a].coord.z==Lz-lvox*0.5) vertices[a].coord.z=Lz;
    }
    msg.status_memo="";
  }

  public void fairRVE_MT(double lvox) { int a;
    double lo, lx,ly,lz;
    msg.add_mesM("> fair RVE-boundary.\n");
    // Snap tolerance of a quarter voxel. Only vertices where more than two regions meet, one of
    // them the boundary region -1, are moved.
    lo= lvox*0.25;
    lx= Lx-lo;  ly= Ly-lo;  lz= Lz-lo;
    for(a=0; a<vertices.Count; a++) {
      if(vertices[a].regions.Count>2 && vertices[a].regions.Contains(-1)) {
        // Coordinates within the tolerance of a box face are put onto it first, so the checks
        // below can see zeros set here.
        if(vertices[a].coord.x<=lo) vertices[a].coord.x=0;
        if(vertices[a].coord.y<=lo) vertices[a].coord.y=0;
        if(vertices[a].coord.z<=lo) vertices[a].coord.z=0;
        if(vertices[a].coord.x>=lx) vertices[a].coord.x=Lx;
        if(vertices[a].coord.y>=ly) vertices[a].coord.y=Ly;
        if(vertices[a].coord.z>=lz) vertices[a].coord.z=Lz;
        // A vertex already lying on a plane y=0 or z=0 gets a band twice as wide. Example with
        // Lx=10, lvox=1: lo=0.25 and lx=9.75, so x=9.6 is not moved above, but with y==0 it passes
        // 9.6 ≥ 9.5-1e-15 and becomes 10. The 1e-15 keeps values that land exactly on the
        // threshold.
        if(vertices[a].coord.x>=lx-lo-1e-15)
            { if(vertices[a].coord.y==0 || vertices[a].coord.z==0) vertices[a].coord.x=Lx; }
        if(vertices[a].coord.y>=ly-lo-1e-15)
            { if(vertices[a].coord.x==0 || vertices[a].coord.z==0) vertices[a].coord.y=Ly; }
        if(vertices[a].coord.z>=lz-lo-1e-15)
            { if(vertices[a].coord.y==0 || vertices[a].coord.x==0) vertices[a].coord.z=Lz; }
      }
    }
  }


//-GM-Scaling
    //!!! -> resets special mesh-data

  public void scaleGM(double scf) { int a;
    // Area vectors, Kp's and the grid depend on coordinates, so they are dropped rather than
    // rescaled. Vertex regions, neighbours and edges hold only indices and are kept.
    if(isSet_areaNs) { Fs_areaNs= null;  isSet_areaNs=false; }
    if(isSet_FsKps) { Fs_Kps= null;  isSet_FsKps=false; }
    if(isSet_Grid1) { grid= new t_GridData();  isSet_Grid1=false; }
    // Coordinates and box lengths are multiplied by the same factor, so vertices snapped to the
    // box faces stay on them; fixRVE_tol and pc_dmin are not changed here.
    for(a=0; a<vertices.Count; a++) vertices[a].coord*= scf;
    Lx*= scf;  Ly*= scf;  Lz*= scf;
    msg.add_mes("\n> GM __scaled__ by "+scf.ToString("0.0##############e+0")+" (-> RVE-tol!)\n");
    msg.printMstatus=true;  msg.status_memo="";
  }



//-RECONSTRUCT

  public void reconstructGM() {
    // Everything requested is built first in dependency order, then the frees run. Area vectors
    // are also built when only Kp's are requested and none exist, because FsKps_get reads
    // Fs_areaNs. If fng_areaNs is -1 at the same time, they are built, used and then freed below.
    msg.add_mes("> reconstruct..\n");
    if(fng_Vregs==1) Vregs_get();
    if(fng_Vneighs==1) Vneighs_get();
    if(fng_Vedgs==1 || fng_Enodes==1 || fng_Efaces==1) Enodes_Efaces_Vedges_get();
    if(fng_areaNs==1 || (fng_FsKps==1 && !isSet_areaNs)) areaNs_get();
    if(fng_FsKps==1) FsKps_get();
    if(fng_Grid1==1) Grid1_get();
    if(fng_Vregs==-1) Vregs_free();
    if(fng_Vneighs==-1) Vneighs_free();
    if(fng_Vedgs==-1) Vedgs_free();
    // Es_free drops the edges together with their face lists, so freeing the face lists alone is
    // only needed when the edges stay.
    if(fng_Enodes==-1) Es_free();
    else if(fng_Efaces==-1) Efaces_free();
    if(fng_areaNs==-1) { Fs_areaNs=null;  isSet_areaNs=false; }
    if(fng_FsKps==-1) { Fs_Kps=null;  isSet_FsKps=false; }
    if(fng_Grid1==-1) { grid= new t_GridData();  isSet_Grid1=false; }
  }


//---
//-Vertices

  public void Vregs_get() { int a,b;
    // Each vertex collects, without duplicates, the region ids on both sides of every face it
    // belongs to. A vertex in faces with regions (3,-1) and (3,5) gets 3,-1,5, which sorting turns
    // into -1,3,5. Thanks to the Contains checks, calling this again on filled lists adds nothing.
    for(a=0; a<faces.Count; a++) {
      msg.status_memo="Vregs "+((double)(a)/((double)(faces.Count))*100).ToString("N2")+"%";
  	  if(!vertices[faces[a].nodes[0]].regions.Contains(faces[a].regions[0]))
            vertices[faces[a].nodes[0]].regions.Add(faces[a].regions[0]);
  	  if(!vertices[faces[a].nodes[0]].regions.Contains(faces[a].regions[1]))
            vertices[faces[a].nodes[0]].regions.Add(faces[a].regions[1]);
      if(!vertices[faces[a].nodes[1]].regions.Contains(faces[a].regions[0]))
            vertices[faces[a].nodes[1]].regions.Add(faces[a].regions[0]);
  	  if(!vertices[faces[a].nodes[1]].regions.Contains(faces[a].regions[1]))
            vertices[faces[a].nodes[1]].regions.Add(faces[a].regions[1]);
      if(!vertices[faces[a].nodes[2]].regions.Contains(faces[a].regions[0]))
            vertices[faces[a].nodes[2]].regions.Add(faces[a].regions[0]);
  	  if(!vertices[faces[a].nodes[2]].regions.Contains(faces[a].regions[1]))
            vertices[faces[a].nodes[2]].regions.Add(faces[a].regions[1]);
    }
      msg.status_memo="sorting Lists..";
    for(b=0; b<vertices.Count; b++) {
        // Sorting gives each vertex a fixed order, and setting Capacity to Count releases the
        // spare list space that getMemoryUsage reports.
        vertices[b].regions.Sort();
        vertices[b].regions.Capacity= vertices[b].regions.Count;
    }
    isSet_Vregs= true;  msg.status_memo="";
  }

  public void Vregs_free() { int a;
    msg.status_memo="free V->regions ..";
    for(a=0; a<vertices.Count; a++) {
        vertices[a].regions.Clear();
        // Capacity 0 releases the list storage itself, not only the entries.
        vertices[a].regions.Capacity= 0;
    }
    isSet_Vregs= false;  msg.status_memo="";
  }

  public void Vneighs_get() { int a,b;
    // Each vertex collects the other two nodes of every face it belongs to. Its list thus becomes
    // the set of vertices joined to it by a face side, sorted and trimmed like the region lists.
    for(a=0; a<faces.Count; a++) {
      msg.status_memo="Vneighs "+((double)(a)/((double)(faces.Count))*100).ToString("N2")+"%";
  	  if(!vertices[faces[a].nodes[0]].neighbors.Contains(faces[a].nodes[1]))
            vertices[faces[a].nodes[0]].neighbors.Add(faces[a].nodes[1]);
  	  if(!vertices[faces[a].nodes[0]].neighbors.Contains(faces[a].nodes[2]))
            vertices[faces[a].nodes[0]].neighbors.Add(faces[a].nodes[2]);
      if(!vertices[faces[a].nodes[1]].neighbors.Contains(faces[a].nodes[0]))
            vertices[faces[a].nodes[1]].neighbors.Add(faces[a].nodes[0]);
  	  if(!vertices[faces[a].nodes[1]].neighbors.Contains(faces[a].nodes[2]))
            vertices[faces[a].nodes[1]].neighbors.Add(faces[a].nodes[2]);
      if(!vertices[faces[a].nodes[2]].neighbors.Contains(faces[a].nodes[1]))
            vertices[faces[a].nodes[2]].neighbors.Add(faces[a].nodes[1]);
  	  if(!vertices[faces[a].nodes[2]].neighbors.Contains(faces[a].nodes[0]))
            vertices[faces[a].nodes[2]].neighbors.Add(faces[a].nodes[0]);
    }
      msg.status_memo="sorting Lists..";
    for(b=0; b<vertices.Count; b++) {
        vertices[b].neighbors.Sort();
        vertices[b].neighbors.Capacity= vertices[b].neighbors.Count;
    }
    isSet_Vneighs= true;  msg.status_memo="";
  }

  public void Vneighs_free() { int a;
    msg.status_memo="free V->neighbors ..";
    for(a=0; a<vertices.Count; a++) {
        vertices[a].neighbors.Clear();
        vertices[a].neighbors.Capacity= 0;
    }
    isSet_Vneighs= false;  msg.status_memo="";
  }

//---
//-Edges

  public void Enodes_Efaces_Vedges_get() { int a,c,x,y,z,ee;  double len,eLmin,eLav;  bool found;
      // Rebuilds all edges from scratch out of the faces. For each face, the pairs (0,1), (0,2)
      // and (1,2) are looked up through the edge list of one endpoint: an existing edge gains the
      // face index, a missing one is created and registered with both vertices. Afterwards the
      // lists are sorted and trimmed, and length statistics are printed.
      double eL2min,eL2av,eL2max, eL3min,eL3av,eL3max;  int n2,n3;
    msg.status_memo="get Es init ..";
    msg.performance.startTimeMeasurement();
    // Clearing first keeps vertex edge lists from holding indices into the edge list emptied on
    // the next line.
    for(a=0; a<vertices.Count; a++) vertices[a].edges.Clear();
    edges.Clear();
    isSet_Vedgs=false;  isSet_Enodes=false;  isSet_Efaces=false;  eLmax=0;
    for(a=0; a<faces.Count; a++) {
      msg.status_memo="get Es "+((double)(a)/((double)(faces.Count))*100).ToString("N2")+"%";
      x= faces[a].nodes[0];  y= faces[a].nodes[1];  z= faces[a].nodes[2];
      found=false;
      for(c=0; c<vertices[x].edges.Count; c++) {
        ee= vertices[x].edges[c];
        // An edge in x's list always contains x, so containing y identifies the edge x-y.
        if(edges[ee].nodes.Contains(y)) {
          if(!edges[ee].faces.Contains(a)) edges[ee].faces.Add(a);
          found=true;  break;
        }
      }
      if(!found) {
        edges.Add(new t_Edge(x,y,a));
        // The new edge is last in the list, so its index is edges.Count-1.
        vertices[x].edges.Add(edges.Count-1);  vertices[y].edges.Add(edges.Count-1);
      }
      found=false;
      for(c=0; c<vertices[x].edges.Count; c++) {
        ee= vertices[x].edges[c];
        // Same lookup through x's list for the pair x-z; the pair y-z uses y's list below.
        if(edges[ee].nodes.Contains(z)) {
          if(!edges[ee].faces.Contains(a)) edges[ee].faces.Add(a);
          found=true;  break;
        }
      }
      if(!found) {
        edges.Add(new t_Edge(x,z,a));
        vertices[x].edges.Add(edges.Count-1);  vertices[z].edges.Add(edges.Count-1);
      }
      found=false;
      for(c=0; c<vertices[y].edges.Count; c++) {
        ee= vertices[y].edges[c];
        if(edges[ee].nodes.Contains(z)) {
          if(!edges[ee].faces.Contains(a)) edges[ee].faces.Add(a);
          found=true;  break;
        }
      }
      if(!found) {
        edges.Add(new t_Edge(y,z,a));
        vertices[y].edges.Add(edges.Count-1);  vertices[z].edges.Add(edges.Count-1);
      }
    }
      msg.status_memo="Es sorting Lists..";
        for(c=0; c<vertices.Count; c++) {
            vertices[c].edges.Sort();
            vertices[c].edges.Capacity= vertices[c].edges.Count;
        }
        edges.Capacity= edges.Count;
      // Minima start at a large sentinel. With no edges the sentinel is printed unchanged and the
      // averages become 0/0, i.e. NaN.
      eLav=0;  eLmax=0;  eLmin=1.23456789e99;
      eL2av=0;  eL2max=0;  eL2min=1.23456789e99;  n2=0;
      eL3av=0;  eL3max=0;  eL3min=1.23456789e99;  n3=0;
    for(c=0; c<edges.Count; c++) {
      edges[c].nodes.Sort();
      edges[c].faces.Sort();
      edges[c].adjustListSizes();
      x= edges[c].nodes[0];  y= edges[c].nodes[1];
      len= (vertices[x].coord-vertices[y].coord).abs();
      eLav+= len;
      if(len>eLmax) eLmax= len;
      if(len<eLmin) eLmin= len;
      // r2 collects edges shared by exactly two faces; r3 collects all others, both open edges
      // with one face and edges with three or more.
      if(edges[c].faces.Count==2) {
        eL2av+= len;
        if(len>eL2max) eL2max= len;
        if(len<eL2min) eL2min= len;
        n2++;
      } else {
        eL3av+= len;
        if(len>eL3max) eL3max= len;
        if(len<eL3min) eL3min= len;
        n3++;
      }
    }
    // If n2 or n3 is zero, its sum is zero too, and the double division prints NaN.
    eLav/= edges.Count;
    eL2av/= n2;
    eL3av/= n3;
    msg.add_mesM("get Es: ("+msg.performance.getTime_ms(0,true).ToString("N1")+" ms)\n eLs: "
        +eLmin.ToString("0.0e+0")+", <"+eLav.ToString("0.0e+0")+">, "+eLmax.ToString("0.0e+0")
        +"\n"
        +"  r2: "+eL2min.ToString("0.0e+0")+", <"+eL2av.ToString("0.0e+0")+">, "+eL2max.ToString("0.0e+0")+"  (x "+n2.ToString("N0")+")\n"
        +"  r3: "+eL3min.ToString("0.0e+0")+", <"+eL3av.ToString("0.0e+0")+">, "+eL3max.ToString("0.0e+0")+"  (x "+n3.ToString("N0")+")\n"
    );
    // All three flags are set together because this one pass fills vertex edge lists, edge nodes
    // and edge faces.
    isSet_Enodes=true;  isSet_Efaces=true;  isSet_Vedgs=true;  msg.status_memo="";
  }

  public void Vedgs_free() { int a;
    msg.status_memo="free V->edges ..";
    for(a=0; a<vertices.Count; a++) {
        vertices[a].edges.Clear();
        vertices[a].edges.Capacity= 0;
    }
    isSet_Vedgs= false;  msg.status_memo="";
  }

  public void Es_free() { int a;
    msg.status_memo="free Edges ..";
    for(a=0; a<vertices.Count; a++) { vertices[a].edges.Clear();  vertices[a].edges.Capacity= 0; }
    edges.Clear();  edges.Capacity= 0;
    isSet_Vedgs=false;  isSet_Enodes=false;  isSet_Efaces=false;  msg.status_memo="";
  }

  public void Efaces_free() { int c;
    msg.status_memo="free E->faces ..";
    // Edge node lists and vertex edge lists stay valid; only isSet_Efaces drops.
    for(c=0; c<edges.Count; c++) { edges[c].faces.Clear();  edges[c].faces.Capacity= 0; }
    isSet_Efaces= false;  msg.status_memo="";
  }

//---
//-Surfaces

  public void areaNs_get() { int a;
    msg.status_memo="setting areaNs..";
    // Each entry is half the cross product of (p1-p0) and (p2-p0). Its length is the triangle
    // area, and its direction is normal to the face, following the node order by the right-hand
    // rule. For p0=(0,0,0), p1=(1,0,0), p2=(0,1,0) it is (0,0,0.5).
    Fs_areaNs= new t_Vector[faces.Count];
    for(a=0; a<faces.Count; a++) {
        t_Vector t1;  t_Vector t0= vertices[faces[a].nodes[2]].coord-vertices[faces[a].nodes[0]].coord;
        t1= Module1.crossProduct(vertices[faces[a].nodes[1]].coord-vertices[faces[a].nodes[0]].coord,t0);
        Fs_areaNs[a]= t1/2;
    }
    isSet_areaNs=true;  msg.status_memo="";
  }

  public void areaNs_free() {
    Fs_areaNs= null;  isSet_areaNs=false;
  }

//-Grid

  // Cells are cubes of the longest box side / gridN_inp (of the shortest with gridN_asMin).
  public void Grid1_get() { int a;
    msg.status_memo="Grid1 ..";
    // Example: a 10x5x5 box with gridN_inp=20 gives h=0.5 from the longest side, or h=0.25 with
    // gridN_asMin. The stored face and vertex indices refer to the current lists, so scaleGM drops
    // the grid.
    double L= gridN_asMin ? Math.Min(Lx,Math.Min(Ly,Lz)) : Math.Max(Lx,Math.Max(Ly,Lz));
    // A fresh grid replaces any earlier one, so repeated calls do not add entries twice.
    grid= new t_GridData();
    grid.set(L/gridN_inp, Lx,Ly,Lz);
    for(a=0; a<faces.Count; a++) {
        t_Vector p0= vertices[faces[a].nodes[0]].coord, p1= vertices[faces[a].nodes[1]].coord, p2= vertices[faces[a].nodes[2]].coord;
        // Faces are entered by their axis-aligned bounding box, vertices below by their position.
        grid.addFace(a, t_GridData.bbMin(p0,p1,p2), t_GridData.bbMax(p0,p1,p2));
    }
    for(a=0; a<vertices.Count; a++) grid.addVertex(a, vertices[a].coord);
    msg.add_mesM("Grid1: "+grid.nx+"x"+grid.ny+"x"+grid.nz+" cells (h="+grid.h.ToString("0.00e+0")+")\n");
    isSet_Grid1=true;  msg.status_memo="";
  }

  public void Grid1_free() {
    grid= new t_GridData();  isSet_Grid1=false;
  }
//---
//-Kp's

  public void FsKps_get() { int a;
    msg.status_memo="setting Kp's..";
    // Each face's Kp comes from Module1.dn with its three corners and the norm() of its area
    // vector. Fs_areaNs must therefore be set before this runs, which reconstructGM arranges.
    Fs_Kps= new t_ErrorQuadratic[faces.Count];
    for(a=0; a<faces.Count; a++)
        Fs_Kps[a]= Module1.dn(vertices[faces[a].nodes[0]].coord,vertices[faces[a].nodes[1]].coord
            ,vertices[faces[a].nodes[2]].coord, Fs_areaNs[a].norm());
    isSet_FsKps=true;  msg.status_memo="";
  }

  public void FsKps_free() {
    Fs_Kps=null;  isSet_FsKps=false;
  }

//---
//-LOAD/SAVE

  public void saveSM() { int a;  double nd;
    // Writes three text files next to filename. .SMn has a header with the vertex count and Lx Ly
    // Lz, then one x y z line per vertex. .SMt has the face count, then nodes 0,1,2 and regions
    // 0,1 per face. .RTB.txt holds tmpRTBcontent. G17 keeps every double exact on read-back, and
    // the numbers use the current culture, as loadSM's Convert calls do.
    System.IO.StreamWriter w; string str;
    msg.add_mes(Module1.cy(filename)+"\n> save SM ...(*.SMn");
    StreamWriter file = new StreamWriter(filename + ".SMn");
    file.WriteLine( vertices.Count +"  "+ Lx.ToString("G17") +"  "+ Ly.ToString("G17") +"  "+ Lz.ToString("G17"));
    a=0;
    foreach( t_Vertex v in vertices ) {
        file.WriteLine(v.coord.x.ToString("G17") +" "+ v.coord.y.ToString("G17") +" "+ v.coord.z.ToString("G17")
            +" ");
        nd= ((double)(a)/((double)(vertices.Count))*100);
        a++;
        str= nd.ToString("N1")+"%";
        msg.status_memo= str;
    }
    file.Close();
      msg.add_mes(",*.SMt");
    w= new StreamWriter(filename + ".SMt");
    w.WriteLine(faces.Count.ToString());
    a= 0;
    foreach( t_Face ff in faces ) {
      int t,s,r,q,p;
      // The variables are filled in reverse, but the line is written as nodes 0,1,2 then regions
      // 0,1, the order loadSM passes back to t_Face.
      t= ff.regions[1];  s= ff.regions[0];  r= ff.nodes[2];  q= ff.nodes[1];  p= ff.nodes[0];
      w.WriteLine(p.ToString()+" "+q.ToString()+" "+r.ToString()+"  "+s.ToString()+" "+t.ToString()+" ");
      nd= ((double)(a)/((double)(faces.Count))*100);
      a++;
      str= nd.ToString("N1")+"%";
      msg.status_memo= str;
    }
    w.Close();
      StreamWriter rw= new StreamWriter(filename + ".RTB.txt");
      rw.WriteLine(tmpRTBcontent);
      rw.Close();
          // The RTB text is emptied once written, so a later save does not repeat it.
          tmpRTBcontent= "";
      msg.add_mes(",*.RTB.txt) done\n");
    msg.status_memo="";
  }

  /// <summary>
  /// Reads the two files saveSM writes and appends vertices and faces to the current lists; each
  /// count line sets the list capacity before its rows are added. On any read or parse error it
  /// closes the open reader, shows the exception and returns before autoReconstruct, keeping
  /// whatever rows were already added.
  /// </summary>
  public void loadSM() { int a,b;  string l;  string[] splitstr;  string s;  StreamReader file= null;
    try {
    msg.add_mes("---\n"+Module1.cy(filename)+"\n> load SM ...(*.SMn");
    // The second argument lets the reader detect the encoding from a byte order mark.
    file = new StreamReader(filename + ".SMn", true);
    s=file.ReadLine();
    splitstr= (Module1.cx(s));
    a= System.Convert.ToInt32(splitstr[0]);
    Lx= System.Convert.ToDouble(splitstr[1]);
    Ly= System.Convert.ToDouble(splitstr[2]);
    Lz= System.Convert.ToDouble(splitstr[3]);
    vertices.Capacity= a;
    for(b=0;b<a;b++) {
      double x,y,z,c; t_Vector t;
      s= file.ReadLine();  splitstr= (Module1.cx(s));
      // Despite the local names, column 0 ends in t.x, column 1 in t.y and column 2 in t.z,
      // matching the x y z order saveSM writes.
      z= System.Convert.ToDouble(splitstr[0]);
      y= System.Convert.ToDouble(splitstr[1]);
      x= System.Convert.ToDouble(splitstr[2]);
      t.x= z;  t.y= y;  t.z= x;
      vertices.Add(new t_Vertex(t));
      c= ((double)(b)/((double)(a))*100);
      l= c.ToString("N1")+"%";
      msg.status_memo= l;
    }
    file.Close();
      msg.add_mes(",*.SMt");
    file = new StreamReader(filename + ".SMt");
    s=file.ReadLine();
    a= System.Convert.ToInt32(s);
    faces.Capacity= a;
    for(b=0;b<a;b++) {
      s= file.ReadLine();
      splitstr= Module1.cx(s);
      faces.Add(new t_Face(System.Convert.ToInt32(splitstr[0]),System.Convert.ToInt32(splitstr[1]),
          System.Convert.ToInt32(splitstr[2]),System.Convert.ToInt32(splitstr[3]),System.Convert.ToInt32(splitstr[4])));
      double c;
      c= ((double)(b)/((double)(a))*100);
        l= c.ToString("N1")+"%";
        msg.status_memo= l;
    }
    file.Close();
    }
    catch (Exception e) {
        if(file!=null) file.Close();
        MessageBox.Show(e.ToString());
        msg.add_mes(" -> exception!\n");  l= "";  msg.status_memo= l;
        return; // avoid further actions in exception case (incomplete data!)
    }
    msg.add_mes(") done\n");  msg.status_memo="";
    // Derived data is rebuilt, as the fng_* flags request, only after a complete load.
    if(autoReconstruct) reconstructGM();
  }

//---
//-TMP-OUTPUT

  public void write_tmpSurf() { int a,b,c,x,z;  System.IO.StreamWriter sw;
    // Exports the mesh as .tmpSurf.node (indexed vertices) and .tmpSurf.smesh (tagged triangles,
    // no holes, optional region points). Each face first gets a tag from its pair of region ids,
    // then the optional particle list is parsed, then the files are written. The faces written are
    // either all faces filtered by hideRVE and the particle list or, with smEdgesOnly, the faces
    // on edges shared by three or more faces.
    string s;  int n,n_,m;  double nd;
    // Region points need vertex regions, and the smEdgesOnly selection needs edge face lists, so
    // both are built here if missing.
    if(regions_tmpSurf && !isSet_Vregs) Vregs_get();
    if(smEdgesOnly && !isSet_Efaces) Enodes_Efaces_Vedges_get();
    msg.printMstatus=true;
      List<List<int>> lst= new List<List<int>>();
      int cix;
      int l,k;  int fll;  List<int> tL, lst2;
      int[] tgl= new int[faces.Count];    int zv;  double zl,zf,onel;
      int offs;
    // c counts faces touching region -1 while hideRVE is set; it gives the facet count when no
    // particle list is used.
    c=0;
    for(a=0; a<faces.Count; a++) {
        s="get BMs.. "+((double)(a)/((double)(faces.Count))*100).ToString("N1")+"%";
        msg.status_memo=s;  l= faces[a].regions[0];  k= faces[a].regions[1];
        // Region -1 (on either side: scanGrid puts it first or second) is remapped to -100000 so
        // that after the division by 100000 under MatOnly it still gives -1 and stays apart from
        // material 0.
        if(l==-1 || k==-1) { if(l==-1) l=-100000; else k=-100000;
            if(hideRVE) c++;
        }
        // Integer division keeps only the material part: 300012 and 300007 both become 3 and share
        // a tag.
        if(MatOnly) {
            l/= 100000;  k/= 100000;
        }
        // lst holds the distinct ordered (l,k) pairs in order of first appearance, so equal pairs
        // share a tag, while (3,5) and (5,3) get different ones.
        cix=-1;
        for(b=0; b<lst.Count; b++) {
            if(l==lst[b][0] && k==lst[b][1]) { cix=b;  break; }
        }
        if(cix==-1) { lst.Add(new List<int>(2));  cix=lst.Count-1;  lst[cix].Add(l);  lst[cix].Add(k);  }
        // The tag is 1-based (cix+1) so no boundary-marker pair gets 0; tgl[a] is -1 when
        // regions_tmpSurf is set and a region is -1.
        tgl[a]= cix+1;
        if(regions_tmpSurf && faces[a].regions.Contains(-1)) tgl[a]= -1;
    }
      List<int> ReD= new List<int>();
    bool vistk= true;
      // A null list writes all faces. A non-null list, even one with no usable entry, limits the
      // output to faces with a listed region on either side.
      if(singlePartsText== null) {
          vistk= false;
      } else {
        try {
            for(a=0; a<singlePartsText.Length; a++) {
                s= singlePartsText[a].Trim();
                if(s!= "" && s[0]!= '!') ReD.Add(Convert.ToInt32(s));
            }
        }
        catch (Exception excpt) {
            // No file has been opened yet when a bad entry returns here.
            MessageBox.Show(excpt.ToString(), "error converting Particle-numbers..");  return;
        }        
      }
    msg.add_mes("> write *.tmpSurf ...(*.node");
    sw= new System.IO.StreamWriter(filename + ".tmpSurf.node");
    // The header is the vertex count and then 3 0 0. The vertex lines below are numbered from 0,
    // matching the face node indices.
    sw.WriteLine(vertices.Count+"  3 0 0");
    a=0;
    foreach( t_Vertex v in vertices ) {
      sw.WriteLine(a+"  "+v.coord.x.ToString("G17")+" "+v.coord.y.ToString("G17")+" "+v.coord.z.ToString("G17")+" ");
      nd= ((double)(a)/((double)(vertices.Count))*100);  a++;
      s= nd.ToString("N1")+"%";  msg.status_memo=s;
    }
    sw.Close();
      msg.add_mes(",*.smesh");
    sw= new System.IO.StreamWriter(filename + ".tmpSurf.smesh");
      // The facet count is written before the facets, so it is computed with the same conditions
      // the loop below uses to skip faces.
      if(!smEdgesOnly) { x= 0;
        if(vistk) {
            for(a=0; a<faces.Count; a++) {
                if((!faces[a].regions.Contains(-1) || !hideRVE)
                    && (ReD.Contains(faces[a].regions[0]) || ReD.Contains(faces[a].regions[1]))) x++;
            }
            sw.WriteLine("0 3 0 0"+"\n"+"\n"+x.ToString()+"  1");
        } else {
            sw.WriteLine("0 3 0 0"+"\n"+"\n"+(faces.Count-c).ToString()+"  1");
        }
    n_=0;
    // n_ is the face index in this loop and rises in every branch, so tgl[n_] stays aligned with
    // the face being written.
    foreach( t_Face ff in faces ) {
        if(ff.regions.Contains(-1) && hideRVE) n_++;
        else if(vistk && !ReD.Contains(ff.regions[0]) && !ReD.Contains(ff.regions[1])) n_++;
        else {
            offs= tgl[n_];
            n= ff.nodes[2];  m= ff.nodes[1];  l= ff.nodes[0];
            sw.WriteLine("3  "+l.ToString()+" "+m.ToString()+" "+n.ToString()+"  "+offs.ToString());      
            // -> (int)tgl[n_] 1-based!                
            nd= ((double)(n_)/((double)(faces.Count))*100);  n_++;
            string str= nd.ToString("N1")+"%";  msg.status_memo= str;
        }
    }
  } else { // only surf
    
      lst2= new List<int>();
      for(a=0; a<edges.Count; a++) {
          // Each face lying on an edge with three or more faces is collected once; hideRVE and the
          // particle list are not applied in this branch.
          if(edges[a].faces.Count>=3) {
              for(b=0; b<edges[a].faces.Count; b++) {
                  fll= edges[a].faces[b];  //  -> index of face
                  if(!lst2.Contains(fll)) lst2.Add(fll);
              }
              nd= ((double)(a)/((double)(edges.Count))*100);  s="preselect.. "+nd.ToString("N1")+"%";
              msg.status_memo=s;
          }
      }
      sw.WriteLine("0 3 0 0"+"\n"+"\n"+lst2.Count.ToString()+"  1");
        for(a=0; a<lst2.Count; a++) {
            t_Face ff= faces[lst2[a]];  n= ff.nodes[2];  m= ff.nodes[1];  l= ff.nodes[0];
            sw.WriteLine("3  "+l.ToString()+" "+m.ToString()+" "+n.ToString()+"  "+tgl[lst2[a]].ToString());
            nd= ((double)(a)/((double)(lst2.Count))*100);
            s= nd.ToString("N1")+"% jhjhafsjasf";  msg.status_memo=s;
        }
  }
    sw.WriteLine("\n0 #holes");
    
    // With regions_tmpSurf, each region id gets one point: the mean position of all vertices whose
    // region list holds it. tL is seeded with -1 at index 0, so region -1 is collected but never
    // written, since the output loop starts at 1.
    if(!regions_tmpSurf) {
        sw.WriteLine("0 #regions");
    } else {
        msg.status_memo="get #regions as focal points(Vs)..";
        tL= new List<int>(1);  List<int> vL= new List<int>(1);
        List<t_Vector> rcM= new List<t_Vector>(1);
        l= 0;
        tL.Add(-1);  vL.Add(0);  t_Vector t3;  t3.x=0; t3.y=0; t3.z=0;  rcM.Add(t3);
        for(a=0; a<vertices.Count; a++) {
            for(c=0; c<vertices[a].regions.Count; c++) {
                b= tL.IndexOf(vertices[a].regions[c]);
                if(b==-1) {
                    tL.Add(vertices[a].regions[c]);  vL.Add(0); t_Vector ttt;
                    ttt.x=0;ttt.y=0;ttt.z=0;  rcM.Add(ttt);
                    // l counts new ids whose quotient by 100000 is 0, i.e. material 0; the seeded
                    // -1 does not pass here.
                    b= tL.Count-1;  if(Math.DivRem(tL[b],100000, out x)==0) l++;
                }
                vL[b]++;  rcM[b]+= vertices[a].coord;
            }
        }
          // The seeded -1 entry is not counted, and with excludeNull neither are the material-0
          // ids.
          c= tL.Count-1;
        if(excludeNull) c-= l;
        sw.WriteLine(c.ToString()+" #regions");
        l= 0;
        for(b=1; b<tL.Count; b++) {
            rcM[b]/= ((double)(vL[b]));
            // Each line holds a running 1-based number, the mean x y z, the id (with MatOnly its
            // material, so 200005 gives 2) and -1. Material-0 ids are skipped under excludeNull,
            // matching the count written above.
            if(!excludeNull || Math.DivRem(tL[b],100000, out x)!=0) {
              a= tL[b];  if(MatOnly==true) a/= 100000;
              zv= a;
              t_Vector ttt;
              ttt= rcM[b];  onel=ttt.z;
              ttt= rcM[b];  zf=ttt.y;
              ttt= rcM[b];  zl=ttt.x;
              l++;  z= l;
              sw.WriteLine(z.ToString()+"  "+zl.ToString()+" "+zf.ToString()+" "+onel.ToString()+"  "+zv.ToString()+"  -1");
            }
        }
    }
    sw.Close();
    // Hands the callTV option to the messager after the file is closed.
    msg.callTV=callTV;
    msg.add_mes(") done\n");  msg.status_memo="";
  }

//---
//-STATS
//-Edges

  public void print_eLs() { double len;
    // Writes one line per edge (index, length between its two nodes, face count) into Es_Stats.txt
    // in the -IOfiles- folder under the application's start directory. Only built edges appear.
    StreamWriter sw= new StreamWriter(System.Windows.Forms.Application.StartupPath+"\\"+"-IOfiles-\\"+"Es_Stats.txt");
    sw.WriteLine(Module1.cy(filename)+"\n      ei,  length,   #faces(~regions)");
    for(int c=0; c<edges.Count; c++) {
        t_Vector tt= vertices[edges[c].nodes[0]].coord-vertices[edges[c].nodes[1]].coord;
        len= tt.abs();
        sw.WriteLine(Module1.da(c,8)+",  "+len.ToString("0.00e+0")+", "+edges[c].faces.Count);
    }
    sw.Close();
    msg.add_mes("> written to '\\-IOfiles-\\Es_Stats.txt'\n");  msg.status_memo="";
  }

//-Surfaces

  public void getPartSurfs() { int a,b;  double V0=0;  string str;
    // Sums face areas per region, with each face adding its area to both of its sides. Region -1
    // is seeded as the first entry, so the printed region count includes it. V0 adds each face
    // once and leaves out faces on region -1.
    t_StructListSorter sl= new t_StructListSorter();
      sl.addEntry(0.0,-1);
    for(a=0; a<faces.Count; a++) {
      double sA;
      // Uses the stored area vector when present, otherwise the same half cross product as
      // areaNs_get.
      if(isSet_areaNs) sA= Fs_areaNs[a].abs();
      else { t_Vector t1;  t_Vector t0= vertices[faces[a].nodes[2]].coord-vertices[faces[a].nodes[0]].coord;
             t1= Module1.crossProduct(vertices[faces[a].nodes[1]].coord-vertices[faces[a].nodes[0]].coord,t0);
             sA= t1.abs()/2;
      }
      if(faces[a].regions.Contains(-1)==false) V0= sA+V0;
      for(b=0; b<2; b++) {
        int n,l; 
          n= faces[a].regions[b];
          // Linear search: l ends equal to the entry count when the region is new, and the area is
          // then added at index l.
          for(l=0; l<sl.data.Count; l++) {
              t_StructListSorter.t_Entry ve;
              ve= sl.data[l];  if(ve.index==n) break;
          }
        if(l==sl.data.Count) sl.addEntry(0, n);
        sl.addValue(l,sA);
      }
    }
    sl.sortData();
      int zr= sl.data.Count;
    str= "Particle-Surfaces: -> "+zr.ToString()+"(-1) regions"+"\n";
      // Area per box volume, with the volume taken as Lx cubed; the 1e-6 turns a per-metre value
      // into per-micrometre for the label. Example: V0=1e-8 and Lx=1e-4 give 1e-8/1e-12=1e4, times
      // 1e-6 is 0.01.
      double sV1= (V0/Math.Pow(Lx,3))*1e-6;
      str+= " sV[1/µm]= "+sV1.ToString("0.0000")+" (no RVE-Boundary)"+"\n";
    str+= " region#"+"  "+"total_SurfaceArea"+"\n";
      for(a=0; a<sl.data.Count; a++) {
          t_StructListSorter.t_Entry ve;
          double ze;
          ze= sl.data[a].value;
          ve= sl.data[a];  str+= Module1.da(ve.index,8)+"  "+ze.ToString("0.0000e+0")+"\n";
      }
    msg.add_mesM(str);  msg.status_memo="";
  }

//-Materials / Particles

  public List<int> getPartList_sorted(bool matOnly, bool print) { int a,b,c, z;
    // Collects the distinct ids from both sides of all faces, sorted ascending. With matOnly each
    // id is cut to its quotient by 100000, except -1, which would otherwise truncate to 0 and
    // merge with material 0. For example, ids -1, 100004, 100009 and 203 give -1, 0, 1.
    List<int> L1;
    msg.status_memo="get PartList..";
    L1= new List<int>();
    for(a=0; a<faces.Count; a++) {
      for(b=0; b<2; b++) {
        z= faces[a].regions[b];
        if(matOnly && z!=-1) z= (int)((double)(z)/100000.0);
        if(!L1.Contains(z)) L1.Add(z);
      }
    }
    L1.Sort();
    if(print) {  
      // The "(-1)" in the text notes that the count includes the boundary id when it occurs.
      if(matOnly==true) msg.add_mesM(L1.Count+"(-1) Materials:\n");
        else msg.add_mesM(L1.Count+"(-1) Particles:\n");
      for(a=0; a<L1.Count; a++) {   c= L1[a]; msg.add_mesM(" "+c.ToString()+"\n");  }
    }
    msg.status_memo="";
    return L1;
  }

  // Two triangles intersect when an edge of one passes through the other (Moeller-Trumbore with
  // the edge as segment); triangles lying in one plane are not counted.
  public static bool Fs_intersect(t_Vector a0,t_Vector a1,t_Vector a2, t_Vector b0,t_Vector b1,t_Vector b2) {
    return E_cutsF(a0,a1, b0,b1,b2) || E_cutsF(a1,a2, b0,b1,b2) || E_cutsF(a2,a0, b0,b1,b2)
        || E_cutsF(b0,b1, a0,a1,a2) || E_cutsF(b1,b2, a0,a1,a2) || E_cutsF(b2,b0, a0,a1,a2);
  }

  /// <summary>
  /// Tests whether segment p-q meets triangle v0,v1,v2 by solving p + t·d = v0 + u·e1 + v·e2. A
  /// determinant that is tiny relative to the three lengths means the segment is parallel to the
  /// plane and counts as no hit. u, v and t are bounded inclusively, so touching a triangle edge or
  /// ending on the face counts. Example: p=(0.25,0.25,-1), q=(0.25,0.25,1) against
  /// (0,0,0),(1,0,0),(0,1,0) gives det=-2, u=0.25, v=0.25, t=0.5, a hit.
  /// </summary>
  public static bool E_cutsF(t_Vector p,t_Vector q, t_Vector v0,t_Vector v1,t_Vector v2) {
    t_Vector d= q-p, e1= v1-v0, e2= v2-v0;
    t_Vector h= Module1.crossProduct(d,e2);
    double det= Module1.dotProduct(e1,h);
    if(Math.Abs(det) <= 1e-12*d.abs()*e1.abs()*e2.abs()) return false;
    t_Vector s= p-v0;
    double u= Module1.dotProduct(s,h)/det;
    if(u<0 || u>1) return false;
    t_Vector qq= Module1.crossProduct(s,e1);
    double v= Module1.dotProduct(d,qq)/det;
    if(v<0 || u+v>1) return false;
    double t= Module1.dotProduct(e2,qq)/det;
    return t>=0 && t<=1;
  }

//-Faces

  public void getStatistics(bool detail) { int a,b;  double Amin,Amax,Aav, Qmin,Qmax,Qav;  string s;
    // For each face, the area comes from the stored area vector or the cross product, and the
    // quality value from Module1.di with that area; es is a scratch list passed by reference. Area
    // gets minimum, mean and maximum; quality gets minimum and mean. With no faces the means are
    // 0/0, i.e. NaN.
    double[] fA= new double[faces.Count], fQ= new double[faces.Count];  List<double> es= new List<double>(3);
    Amin=1.23456789e99;  Amax=0;  Aav=0;  Qmin=1.23456789e99;  Qmax=0;  Qav=0;
    for(a=0; a<faces.Count; a++) {
      msg.status_memo="Fs Stats "+((double)(a)/((double)(faces.Count))*100).ToString("N2")+"%";
      t_Vector p0= vertices[faces[a].nodes[0]].coord, p1= vertices[faces[a].nodes[1]].coord, p2= vertices[faces[a].nodes[2]].coord;
      if(isSet_areaNs) fA[a]= Fs_areaNs[a].abs();
      else fA[a]= Module1.crossProduct(p1-p0,p2-p0).abs()/2;
      fQ[a]= Module1.di(p0,p1,p2, fA[a], ref es);
      Aav+= fA[a];  if(fA[a]<Amin) Amin= fA[a];  if(fA[a]>Amax) Amax= fA[a];
      Qav+= fQ[a];  if(fQ[a]<Qmin) Qmin= fQ[a];  if(fQ[a]>Qmax) Qmax= fQ[a];
    }
    Aav/= faces.Count;  Qav/= faces.Count;
    s= "Faces: "+faces.Count.ToString("N0")+"\n fA: "+Amin.ToString("0.000e+0")+", <"+Aav.ToString("0.000e+0")+">, "+Amax.ToString("0.000e+0")
        +"\n fQ: "+Qmin.ToString("0.000e+0")+", <"+Qav.ToString("0.000e+0")+">\n";
    if(detail) {
      // 10 equal bins from min to max of each; the max falls into the last bin.
      int[,] hst= new int[2,10];
      for(a=0; a<faces.Count; a++) {
        // Example: with Amin=1 and Amax=3, an area of 2 gives (1/2)*10=5, bin 5, and an area of 3
        // gives 10, clamped to bin 9. Equal minimum and maximum put every face in bin 0.
        b= Amax>Amin ? (int)((fA[a]-Amin)/(Amax-Amin)*10) : 0;  hst[0,Math.Min(b,9)]++;
        b= Qmax>Qmin ? (int)((fQ[a]-Qmin)/(Qmax-Qmin)*10) : 0;  hst[1,Math.Min(b,9)]++;
      }
      s+= "     fA from       #      fQ from       #\n";
      for(b=0; b<10; b++)
        s+= "  "+(Amin+(Amax-Amin)*b/10).ToString("0.000e+0")+Module1.da(hst[0,b],8)
            +"    "+(Qmin+(Qmax-Qmin)*b/10).ToString("0.000e+0")+Module1.da(hst[1,b],8)+"\n";
    }
    msg.add_mesM(s);  msg.status_memo="";
  }

  /// <summary>
  /// Prints how much of each structure's allocated list space is in use, using the byte estimates
  /// below; the figures come from Count and Capacity, not from a runtime memory measurement.
  /// </summary>
  public void getMemoryUsage() { int a;  double MB= 1024*1024*1.0;
    string[] nm= {" Vs[]      : "," Fs[]      : "," Es[]      : "," areaNs[]  : "," Kp's[]    : "," Grid1[]   : "};
    double[] loc_Bytes= new double[6], all_Bytes= new double[6];
    // Estimate: an 8-byte reference per item (+3 doubles coord per vertex), 4 bytes per index in the
    // item's lists, 3 doubles per area normal, 10 per Kp, 4 bytes per grid entry. The percentage
    // compares used Count against allocated Capacity.
    loc_Bytes[0]= (8+3*8)*vertices.Count;  all_Bytes[0]= (8+3*8)*vertices.Capacity;
    foreach(t_Vertex v in vertices) { loc_Bytes[0]+= 4*(v.regions.Count+v.neighbors.Count+v.edges.Count);
        all_Bytes[0]+= 4*(v.regions.Capacity+v.neighbors.Capacity+v.edges.Capacity); }
    loc_Bytes[1]= 8*faces.Count;  all_Bytes[1]= 8*faces.Capacity;
    foreach(t_Face f in faces) { loc_Bytes[1]+= 4*(f.nodes.Count+f.regions.Count);  all_Bytes[1]+= 4*(f.nodes.Capacity+f.regions.Capacity); }
    loc_Bytes[2]= 8*edges.Count;  all_Bytes[2]= 8*edges.Capacity;
    foreach(t_Edge e in edges) { loc_Bytes[2]+= 4*(e.nodes.Count+e.faces.Count);  all_Bytes[2]+= 4*(e.nodes.Capacity+e.faces.Capacity); }
    // Arrays have no spare capacity, so used and allocated bytes are equal.
    if(isSet_areaNs) { loc_Bytes[3]= 3*8*Fs_areaNs.Length;  all_Bytes[3]= loc_Bytes[3]; }
    if(isSet_FsKps) { loc_Bytes[4]= 10*8*Fs_Kps.Length;  all_Bytes[4]= loc_Bytes[4]; }
    if(isSet_Grid1) {
      foreach(List<int> c in grid.Fs) { loc_Bytes[5]+= 4*c.Count;  all_Bytes[5]+= 4*c.Capacity; }
      foreach(List<int> c in grid.Vs) { loc_Bytes[5]+= 4*c.Count;  all_Bytes[5]+= 4*c.Capacity; }
    }
    // The lists of Vs, Fs, Es are always printed (empty: 0/0 gives NaN), the others when set.
    for(a=0; a<6; a++) if(a<3 || all_Bytes[a]>0)
      msg.add_mesM(nm[a]+(loc_Bytes[a]/all_Bytes[a]*100).ToString("N1")+"% of "+(all_Bytes[a]/MB).ToString("N2")+" MB\n");
  }

//-Tests

  // Each face is tested against the grid's faces near its box with a higher index, so each pair once.
  public void testFs_intersect() { int a,n=0;  string s="";  List<int> nf;
    // The grid is built if missing, so a first call also sets isSet_Grid1. Candidates are the
    // faces the grid lists near the face's bounding box, and pairs for which Module1.dv of the two
    // node lists returns any entry are skipped before the geometric test. Each hit is listed with
    // both face indices and their region pairs.
    if(!isSet_Grid1) Grid1_get();
    msg.add_mesM("> check Fs intersect ..\n");
    for(a=0; a<faces.Count; a++) {
      msg.status_memo="test Fs "+((double)(a)/((double)(faces.Count))*100).ToString("N2")+"%";
      t_Vector p0= vertices[faces[a].nodes[0]].coord, p1= vertices[faces[a].nodes[1]].coord, p2= vertices[faces[a].nodes[2]].coord;
      nf= grid.near(grid.Fs, t_GridData.bbMin(p0,p1,p2), t_GridData.bbMax(p0,p1,p2));
      foreach(int b in nf) {
        if(b<=a || Module1.dv(faces[a].nodes,faces[b].nodes).Count>0) continue;
        if(Fs_intersect(p0,p1,p2, vertices[faces[b].nodes[0]].coord,vertices[faces[b].nodes[1]].coord,vertices[faces[b].nodes[2]].coord)) {
          n++;  s+= Module1.da(a,8)+" x"+Module1.da(b,8)+"  (regs "+faces[a].regions[0]+"|"+faces[a].regions[1]
              +" x "+faces[b].regions[0]+"|"+faces[b].regions[1]+")\n";
        }
      }
    }
    msg.add_mesM("Fs intersecting: -> "+n.ToString()+"\n"+s);  msg.status_memo="";
  }

  // Vertex pairs nearer than pc_dmin from the grid's cells; a pair on one face (the face is listed
  // in the cell of either vertex) shares an edge and is left out.
  public void testVs_pinchclose() { int a,n=0;  string s="";  List<int> nv, nf;  double d;
    // Candidates come from a cube of half side pc_dmin around each vertex, and the true distance
    // is checked afterwards. Example: with pc_dmin=0.01, two vertices 0.004 apart that share no
    // face are reported once, under the lower index.
    if(!isSet_Grid1) Grid1_get();
    msg.add_mesM("> check Vs pinch-close (d<"+pc_dmin.ToString("0.0##e+0")+") ..\n");
    t_Vector dd= new t_Vector(pc_dmin,pc_dmin,pc_dmin);
    for(a=0; a<vertices.Count; a++) {
      msg.status_memo="test Vs "+((double)(a)/((double)(vertices.Count))*100).ToString("N2")+"%";
      t_Vector p= vertices[a].coord;
      nv= grid.near(grid.Vs, p-dd, p+dd);
      nf= null;
      foreach(int b in nv) {
        if(b<=a) continue;
        d= (vertices[b].coord-p).abs();
        if(d>=pc_dmin) continue;
        // The faces holding vertex a are fetched only once, and only when a close candidate
        // exists, from the grid cell at a's position.
        if(nf==null) nf= grid.near(grid.Fs, p, p).FindAll(f => faces[f].nodes.Contains(a));
        if(nf.Exists(f => faces[f].nodes.Contains(b))) continue;
        n++;  s+= Module1.da(a,8)+" -"+Module1.da(b,8)+"  d="+d.ToString("0.000e+0")+"\n";
      }
    }
    msg.add_mesM("Vs pinch-close: -> "+n.ToString()+"\n"+s);  msg.status_memo="";
  }

}
