/*
 * Turns tetrahedral mesh text files (.node, .ele, .face) or the in-memory surface mesh gm into a
 * set of *.win command files in a chosen folder, and reports tetrahedron volumes per material.
 * Callers set h_filename, h_foldername (through createAnsysFolder), win_header, matonly and the
 * control values, then call one converter; each converter reports progress through msg and shows
 * any exception in a message box instead of passing it on. The gm-based writers share writeNodes,
 * writeTri and writeMain. The solid variant first runs orientFs on each particle, which flips
 * faces through flipFace, and then builds one inner node per surface vertex with getNewPositionN,
 * which reads the flipped normals.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Holds the mesh and messenger passed to the constructor plus the settings the converters read;
/// disposing or freeHandles only drops the gm reference.
/// </summary>
class t_VolumeMeshConverter : IDisposable
{
    /// <summary>
    /// Read by the gm-based writers and helpers; orientFs and flipFace change its face node order
    /// and area normals in place, so later calls see the flipped faces.
    /// </summary>
    public t_GMesh gm;
    public t_Messager msg;

    /// <summary>
    /// Ends with a backslash when set by createAnsysFolder, because every writer appends a bare
    /// file name such as nodes.win directly to it.
    /// </summary>
    public string h_foldername;
    /// <summary>
    /// Base path without extension; the readers append .node, .ele or .face to it, and _main.win
    /// records it as the input base.
    /// </summary>
    public string h_filename;
    /// <summary>
    /// Written as is into the header section of every _main.win.
    /// </summary>
    public string win_header;
    /// <summary>
    /// When set, material numbers above 100000 keep only the integer quotient by 100000, e.g.
    /// 300002 becomes 3, in writeWIN_TG and getMat.
    /// </summary>
    public bool matonly;

    /// <summary>
    /// When true, writeWIN_GM also writes CTs.win and adds an /input line for it to _main.win.
    /// </summary>
    public bool useCT = false;


    //GB-normalvertexstats
    public List<double> hGBstats;

    //ControlVars:
    //vertex normal:
    public double hGB;
    /// <summary>
    /// The *_P_rel values are multiples of hGB used by getNewPositionN: hmin and hmax bound the
    /// offset along each face normal, dh widens those bounds after repeated failures, minh is the
    /// lowest hmin before giving up, and de shortens the half-edge limit.
    /// </summary>
    public double hmin_P_rel;
    public double hmax_P_rel;
    public double dh_P_rel;
    public double minh_P_rel;
    public double de_P_rel;
    /// <summary>
    /// Number of correction rounds getNewPositionN allows before it widens its normal bounds.
    /// </summary>
    public int NmaxP;

    public t_VolumeMeshConverter(ref t_Messager _msg, ref t_GMesh _gm)
    {
        this.msg = _msg;
        this.gm = _gm;
    }

    private void clearMesh(){
        this.gm = null;
    }

    private void clearMeshAlt(){
        this.gm = null;
    }

    /// <summary>
    /// Only gm is released; msg and the settings stay usable.
    /// </summary>
    public void freeHandles()
    {
        this.gm = null;
    }

    /// <summary>
    /// Lets the user pick the output folder, starting in the directory of filename, and first puts
    /// the bare file name on the clipboard so it can be pasted into the dialog. Returns false on
    /// cancel and leaves h_foldername as it was.
    /// </summary>
    public bool createAnsysFolder(string filename)
    {
        FolderBrowserDialog fbd = new FolderBrowserDialog();
        fbd.Description = "Create/Select (new) FOLDER, in which all ANSYS CODE files\n (*.win) are written.   ('F2','Strg+v' to use default fn)";
        int slashpos = filename.LastIndexOf(Path.DirectorySeparatorChar);
        fbd.ShowNewFolderButton = true;
        fbd.SelectedPath = filename.Substring(0, slashpos);
        // s is minus the position after the last separator, so the copied text runs from there to
        // the end, which is the bare file name. A path without a separator makes the Substring
        // above fail.
        int s = -((1 + filename.LastIndexOf(Path.DirectorySeparatorChar)));
        Clipboard.SetText(filename.Substring(filename.LastIndexOf(Path.DirectorySeparatorChar) + 1, filename.Length + s));

        if (fbd.ShowDialog() == DialogResult.Cancel)
        {
            return false;
        }

        // The appended backslash lets writers build paths by plain concatenation, e.g. a chosen
        // folder out gives out\nodes.win.
        this.h_foldername = fbd.SelectedPath + "\\";
        return true;
    }

    /// <summary>
    /// Reads all node coordinates, then computes every tetrahedron's volume from .ele, adding it to
    /// the entry for its material, and reports total, smallest, largest and mean volume plus one
    /// line per material. The .ele file is opened twice: once for the header and the first
    /// element's material, then again from the top for the data.
    /// </summary>
    public void getPartVols_ele()
    {
        string[] ss;
        string line;
        StreamReader fin_NODE = null;
        int i, j, tmp;

        t_Vector[] ns = new t_Vector[1];
        t_StructListSorter slist;
        double vol_i, vol_min, vol_max, vol_ges;
        List<t_Vector> nodes;

        string status_memo;

        try
        {
            msg.add_mes("> get Tetraeder-Volumes from *.ele ...");
            status_memo = "getting nodes..";
            msg.status_memo = status_memo;
            // The second argument lets StreamReader detect the encoding from a byte order mark.
            fin_NODE = new StreamReader(h_filename + ".node", true);

            //first line = header_info
            line = fin_NODE.ReadLine();
            ss = Module1.cx(line);
            // A list created with an explicit capacity reports exactly that capacity, so the
            // header's node count also serves as the loop bound below.
            nodes = new List<t_Vector>(Convert.ToInt32(ss[0]));
            t_Vector xyz;
            int node0 = 0; // id of the first node, 0 or 1
            for (i = 0; i < nodes.Capacity; i++)
            {
                line = fin_NODE.ReadLine();
                ss = Module1.cx(line);
                // The first node id sets the offset for all element references: with ids starting
                // at 1, node id 5 maps to nodes[4].
                if (i == 0) node0 = Convert.ToInt32(ss[0]);
                // This unassigned local compiles only because t_Vector is a value type, so each
                // Add stores its own copy of x, y and z.
                xyz.z = Convert.ToDouble(ss[3]);
                xyz.y = Convert.ToDouble(ss[2]);
                xyz.x = Convert.ToDouble(ss[1]);
                nodes.Add(xyz);
            }
            fin_NODE.Close();

            status_memo = "getting Tetraeder-Volumes..";
            msg.status_memo = status_memo;
            fin_NODE = new StreamReader(h_filename + ".ele", true);

            //first line = header_info
            line = fin_NODE.ReadLine();
            ss = Module1.cx(line);
            // ntets is the element count and d the nodes per element; the material sits after the
            // id and d node ids, e.g. ss[5] for d = 4.
            int ntets = Convert.ToInt32(ss[0]);
            int d = Convert.ToInt32(ss[1]);
            bool mats = true;
            //mat num assigned(1 = yes)
            if (ss[2] != "1")
            {
                MessageBox.Show("warning: no Material-Numbers assigned in *.ele!");
                mats = false;
            }

            //first line = part_number
            line = fin_NODE.ReadLine();
            ss = Module1.cx(line);
            // Seeding slist with the first element's material gives it position 0; without
            // material numbers every volume is added to that single entry with index 1, because j
            // is fixed at 0.
            slist = new t_StructListSorter();
            if (mats)
                slist.addEntry(0d, Convert.ToInt32(ss[d + 1]));
            else
                slist.addEntry(0d, 1);

            fin_NODE.Close();
            //real data
            fin_NODE = new StreamReader(h_filename + ".ele", true);
            line = fin_NODE.ReadLine();
            // vol_min starts at 1e20 so the first volume always replaces it.
            vol_min = 1e20;
            vol_max = 0d;
            vol_ges = 0d;
            for (i = 0; i < ntets; i++)
            {
                line = fin_NODE.ReadLine();
                ss = Module1.cx(line);

                //beta -- 3: use extra var ns
                ns[0] = nodes[Convert.ToInt32(ss[1]) - node0];
                t_Vector E02 = nodes[Convert.ToInt32(ss[2]) - node0];
                t_Vector E0p = nodes[Convert.ToInt32(ss[3]) - node0];
                t_Vector V = nodes[Convert.ToInt32(ss[4]) - node0];
                if (mats)
                {
                    tmp = Convert.ToInt32(ss[d + 1]);
                    j = 0;
                    // Linear search for this element's material among the entries so far; if none
                    // matches a new entry is added and j is left at the former count when addValue
                    // receives it.
                    while (j < slist.data.Count)
                    {
                        if (slist.data[j].index == tmp)
                            break;
                        j++;
                    }
                    if (j == slist.data.Count)
                        slist.addEntry(0d, tmp);
                }
                else
                    j = 0;

                t_Vector E0pVec = E0p - ns[0];
                t_Vector V1vec = Module1.crossProduct(E02 - ns[0], E0pVec);
                // The tetrahedron volume is |(b-a) x (c-a) . (d-a)| / 6. For example, the corners
                // (0,0,0), (1,0,0), (0,1,0), (0,0,1) give 1/6. The node ids from the file, less the
                // first node's id, are indices into nodes, which is filled from position 0.
                vol_i = Math.Abs(Module1.dotProduct(V - ns[0], V1vec)) * (1d / 6d);
                slist.addValue(j, vol_i);

                if (vol_i > vol_max)
                {
                    vol_max = vol_i;
                }
                if (vol_i < vol_min)
                {
                    vol_min = vol_i;
                }
                vol_ges += vol_i;

            }//== for (i = 0; i < ntets; i++)

            fin_NODE.Close();
            slist.sortData();

            // The mean divides the total by ntets; with ntets zero this gives NaN and vol_min
            // stays at 1e20.
            line = Module1.cy(h_filename) + ".ele\n Tets: Vges= " + vol_ges.ToString("0.00e+0") + ", Vmin= " + vol_min.ToString("0.00e+0") + ", Vmax= " + vol_max.ToString("0.00e+0") + ", <V>= " + ((vol_ges / (double)ntets).ToString("0.00e+0")) + "\n" + " " + slist.data.Count + " Particles\n region#  Particle-Volume\n";
            for (i = 0; i < slist.data.Count; i++)
                line += " " + Module1.da(slist.data[i].index, 8) + "  " + (slist.data[i].value).ToString("0.0000e0") + "\n";
            msg.add_mes("done\n");
            msg.add_mesM(line);
            status_memo = "";
            msg.status_memo = status_memo;
        }
        catch (Exception ex2)
        {
            MessageBox.Show(ex2.ToString());
            msg.add_mes(" -> exception!\n");
            status_memo = "";
            msg.status_memo = status_memo;
            // Only the reader can be open here; it is closed so the input file is not left locked.
            if (fin_NODE != null)
            {
                fin_NODE.Close();
            }
        }
    }
    //
    // inFile.ele, inFile.node , inFile.face >> nodes.win, GBs.win, Tets.win, _main.win
    public void writeWIN_TG()
    {
        StreamWriter fout = null;
        int i, j;
        string[] ss;
        StreamReader fin_NODE;

        fin_NODE = null;
        fout = null;

        List<int> matlist = new List<int>();
        int n_x, m_x;

        int[,] faces = null;
        int[,] tets = null;

        matlist = new List<int>();

        msg.add_mes("> convert *.ele >>ANSYS (*.win) ...");

        string status_memo;
        try
        {
            status_memo = "read tetrahedra.. ";
            msg.status_memo = status_memo;
            fin_NODE = new StreamReader(h_filename + ".ele", true);
            string line = fin_NODE.ReadLine();

            //first line = header_info
            ss = Module1.cx(line);
            m_x = Convert.ToInt32(ss[0]);
            n_x = Convert.ToInt32(ss[1]); //4 =tetr, 6=quadr

            // One extra column at index n_x stores the group: with n_x = 4, columns 0 to 3 hold
            // node ids and column 4 the group.
            tets = new int[m_x, n_x + 1];

            int tg_k;//current Tet-Group
            for (i = 1; i <= m_x; i++)
            {
                line = fin_NODE.ReadLine();
                ss = Module1.cx(line);
                tg_k = Convert.ToInt32(ss[1 + n_x]);
                // Group 0 becomes 10000; with matonly a value over 100000 keeps only its quotient,
                // e.g. 200015 becomes 2.
                if (tg_k == 0)
                {
                    tg_k = 10000;
                }
                if (tg_k > 100000 && matonly)
                    tg_k /= 100000;
                tets[i - 1, n_x] = tg_k;
                Module1.dr(tg_k, ref matlist);

                for (j = 1; j <= n_x; j++)
                {
                    tets[i - 1, j - 1] = Convert.ToInt32(ss[j]);
                }
            }
            fin_NODE.Close();

            // Sorting here makes Tets.win blocks and the _main.win material list ascend.
            matlist.Sort();


            status_memo = "read boundary faces.. ";
            msg.status_memo = status_memo;
            fin_NODE = new StreamReader(h_filename + ".face", true);
            line = fin_NODE.ReadLine();

            //first line = header_info
            ss = Module1.cx(line);
            m_x = Convert.ToInt32(ss[0]);
            // Column 3 holds the face's marker from the fifth field, read after the three node
            // ids.
            faces = new int[m_x, 4];

            int counter0 = 0;//count outer-faces-marked elements (marker '-1') to be skipped (needed in gbs.win)
            for (i = 1; i <= m_x; i++)
            {
                line = fin_NODE.ReadLine();
                ss = Module1.cx(line);
                int k = Convert.ToInt32(ss[4]);
                if (k == -1) counter0 += 1;

                faces[i - 1, 3] = k;
                for (j = 1; j <= 3; j++)
                {
                    faces[i - 1, j - 1] = Convert.ToInt32(ss[j]);
                }
            }
            fin_NODE.Close();



            status_memo = "nodes.. ";
            msg.status_memo = status_memo;
            fin_NODE = new StreamReader(h_filename + ".node", true);
            line = fin_NODE.ReadLine();

            //first line = header_info
            ss = Module1.cx(line);
            int np = Convert.ToInt32(ss[0]);

            line = fin_NODE.ReadLine();
            ss = Module1.cx(line);
            // nodes.win numbers nodes from 1 whatever the input ids are, so when the first id is 0
            // every element node reference is shifted by 1, e.g. input node 0 becomes node 1.
            int generate_node_nums = 0;
            if (ss[0] == "0")
                generate_node_nums = 1;

            fin_NODE.Close();
            // Reopened to read the nodes from the start; the header line is skipped next.
            fin_NODE = new StreamReader(h_filename + ".node", true);


            fout = new StreamWriter(h_foldername + "nodes.win", false);
            string t_a;
            t_a = ", ";


            fout.WriteLine("! " + np + " nodes:");
            line = fin_NODE.ReadLine();
            for (i = (1); i <= (np); i = i + 1)
            {
                line = fin_NODE.ReadLine();
                ss = Module1.cx(line);
                // Coordinates are copied as the text fields from the file, so their number format
                // passes through unchanged.
                fout.WriteLine("n," + i + t_a + ss[1] + t_a + ss[2] + t_a + ss[3]);
            }
            fin_NODE.Close();
            fout.Close();


            status_memo = "write GBs.win ..";
            msg.status_memo = status_memo;
            
            fout = new StreamWriter(h_foldername + "GBs.win", false);


            // The count subtracts the faces marked -1, which the loop below skips, so the header
            // matches the elements written.
            fout.WriteLine("! " + (m_x - counter0) + " GB-Surf elements: (triangles)\n");//dbg,23.03.2010
            fout.WriteLine("Mat, 20000" + "\nType, 2");

            for (i = 1; i <= m_x; i++)
            {
                int k = i - 1;
                if (faces[k, 3] == -1)
                    continue;// outer faces (marker -1) are skipped

                fout.Write("e, ");
                for (j = 1; j <= 3; j++)
                {
                    fout.Write((faces[k, j - 1] + generate_node_nums) + ", ");
                }
                // The third node is written twice, so a face with nodes 4, 7, 9 becomes "e, 4, 7,
                // 9, 9, " before the shift.
                fout.Write((faces[k, 2] + generate_node_nums) + ", ");
                fout.WriteLine();
            }



            fout.Close();
            //--------------------------------------------------


            status_memo = "write Tets.win ..";
            msg.status_memo = status_memo;
            fout = new StreamWriter(h_foldername + "Tets.win", false);


            fout.WriteLine("! " + tets.GetLength(0) + " tetraeder: (4-10 nodes)\n" + "Type, 1");


            // One full pass over all tets per material, so each Mat line is followed only by that
            // material's elements and every tet is written once.
            for (j = 0; j < matlist.Count; j++)
            {
                fout.WriteLine("Mat," + matlist[j]);
                for (i = 1; i <= tets.GetLength(0); i++)
                {
                    int k = i - 1;
                    if (tets[k, n_x] != matlist[j])
                        continue;

                    fout.Write("e, ");
                    for (int l = 1; l <= n_x; l++)
                    {
                        fout.Write((tets[k, l - 1] + generate_node_nums) + ", ");
                    }

                    fout.WriteLine();
                }
            }

            fout.Close();



            status_memo = "write _main.win ..";
            msg.status_memo = status_memo;
            

            fout = new StreamWriter(h_foldername + "_main.win", false);
            fout.WriteLine("!created by  VoxSM [ZALBETOR,xy,2017]");
            fout.WriteLine("!infile(base): " + h_filename);

            // The header text and the /input lines make _main.win load nodes, GBs and Tets in that
            // order, nodes first so elements can refer to them.
            fout.WriteLine("\n\n!---------- header ----------\n" + win_header + "\n" + "\n!---------- input ----------\n");

            fout.WriteLine("! " + np + " nodes:");
            fout.WriteLine("/input,'nodes','win', \n");
            fout.WriteLine("! " + (m_x - counter0) + " GB-Surf elements (triangles)");
            fout.WriteLine("/input,'GBs','win', \n");
            fout.WriteLine("! " + tets.GetLength(0) + " Tetraeder");
            fout.WriteLine("/input,'Tets','win',");
            fout.WriteLine("\n! " + matlist.Count + " materials:");

            for (i = 0; i < matlist.Count; i++)
            {
                fout.WriteLine("!   " + matlist[i]);
            }



            fout.WriteLine("\n!---------- end ----------");


            // Lines starting with ! are comment lines in the written file; only the allsel, EMid
            // and save lines are active commands here.
            fout.WriteLine("allsel" +
"\nEMid,add   !add Midnodes to all (sel.) Elements\n");
            fout.WriteLine("!Tet-Improvement smoothes node-locations. => distort Geometry?!" +
"\n!Timp,all,0,3  !0=no Boundary-Modification, 3=highest Imp-level (default)\n");
            fout.WriteLine("!ETdele,2,6      !needed DOFs only(!), delete '2-6'\n");
            fout.WriteLine("allsel" +
"\nsave,mesh,db,,model");

            fout.WriteLine();

            fout.Close();

            status_memo = "";
            msg.status_memo = status_memo;
            msg.add_mes("done\n");
        }
        catch (Exception ex)
        {
            // Both the reader and writer may be open at failure; each is closed if set.
            MessageBox.Show(ex.ToString());
            msg.add_mes(" -> exception!\n");

            status_memo = "";
            msg.status_memo = status_memo;
            if (fin_NODE != null)
            {
                fin_NODE.Close();
            }
            if (fout != null)
            {
                fout.Close();
            }
        }
    }

    //
    // mesh (gm) >> nodes.win, GBs.win, (CTs.win), _main.win
    public void writeWIN_GM()
    {
        StreamWriter fout = null;
        int i, j, k;
        int nGB = 0, nCT = 0;
        List<int> matlist = new List<int>();

        msg.add_mes("> convert mesh >>ANSYS (*.win) ...");

        string status_memo;
        try
        {
            status_memo = "nodes.. ";
            msg.status_memo = status_memo;
            fout = new StreamWriter(h_foldername + "nodes.win", false);
            // With an empty extra list the node file holds only gm vertices, which is why face
            // node indices get +1 below.
            writeNodes(fout, new List<t_Vector>());
            fout.Close();

            status_memo = "write GBs.win ..";
            msg.status_memo = status_memo;
            // each face once for each region it bounds (-1 skipped), sorted by that region's Mat
            t_StructListSorter slist = new t_StructListSorter();
            for (i = 0; i < gm.faces.Count; i++)
                for (j = 0; j < 2; j++)
                    if (gm.faces[i].regions[j] != -1)
                        slist.addEntry(getMat(gm.faces[i].regions[j]), i);
            slist.sortData();
            nGB = slist.data.Count;

            fout = new StreamWriter(h_foldername + "GBs.win", false);
            fout.WriteLine("! " + nGB + " GB-Surf elements: (triangles)\n");
            fout.WriteLine("Type, 2");
            for (i = 0; i < nGB; i++)
            {
                // A Mat line is written each time the key differs from the previous entry's, and
                // matlist records that material.
                if (i == 0 || slist.data[i].value != slist.data[i - 1].value)
                {
                    matlist.Add((int)slist.data[i].value);
                    fout.WriteLine("Mat, " + matlist[matlist.Count - 1]);
                }
                t_Face f = gm.faces[slist.data[i].index];
                writeTri(fout, f.nodes[0] + 1, f.nodes[1] + 1, f.nodes[2] + 1);
            }
            fout.Close();

            if (useCT)
            {
                status_memo = "write CTs.win ..";
                msg.status_memo = status_memo;
                // faces sorted by their pair of regions (lower*1e8 + higher); each pair gets its own real set
                slist = new t_StructListSorter();
                for (i = 0; i < gm.faces.Count; i++)
                    if (!gm.faces[i].regions.Contains(-1))
                        slist.addEntry(Math.Min(gm.faces[i].regions[0], gm.faces[i].regions[1]) * 1e8 + Math.Max(gm.faces[i].regions[0], gm.faces[i].regions[1]), i);
                slist.sortData();

                fout = new StreamWriter(h_foldername + "CTs.win", false);
                fout.WriteLine("! " + slist.data.Count + " GB-Surf faces as contact pairs: target (Type 4) + contact (Type 5) elements, one real set per pair of regions");
                // i jumps to j after each group, where the inner scan stopped at the first face of
                // the next pair; nCT numbers the pairs from 1 and is used as both R and Real id.
                for (i = 0; i < slist.data.Count; i = j)
                {
                    nCT++;
                    for (j = i; j < slist.data.Count && slist.data[j].value == slist.data[i].value; j++) ;//faces i..j-1: this pair
                    t_Face f = gm.faces[slist.data[i].index];
                    fout.WriteLine("\n! regions " + f.regions[0] + " / " + f.regions[1] + "\nR, " + nCT + "\nReal, " + nCT);
                    // The same triangles are written twice, first as Type 4 and then as Type 5,
                    // both under the pair's real set.
                    for (k = 4; k <= 5; k++)
                    {
                        fout.WriteLine("Type, " + k);
                        for (int l = i; l < j; l++)
                        {
                            f = gm.faces[slist.data[l].index];
                            writeTri(fout, f.nodes[0] + 1, f.nodes[1] + 1, f.nodes[2] + 1);
                        }
                    }
                }
                fout.Close();
            }

            status_memo = "write _main.win ..";
            msg.status_memo = status_memo;
            // The GBs count is the number of face-region entries, so a face between two particles
            // counts twice.
            string inp = "! " + gm.vertices.Count + " nodes:\n/input,'nodes','win', \n\n! " + nGB + " GB-Surf elements (triangles)\n/input,'GBs','win', \n";
            if (useCT)
                inp += "\n! " + nCT + " contact pairs (real sets)\n/input,'CTs','win', \n";
            writeMain(inp, matlist);

            status_memo = "";
            msg.status_memo = status_memo;
            msg.add_mes("done\n");
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.ToString());
            msg.add_mes(" -> exception!\n");

            status_memo = "";
            msg.status_memo = status_memo;
            if (fout != null)
            {
                fout.Close();
            }
        }
    }

    //
    // mesh (gm) >> nodes.win (+ inner nodes), GBs.win (solid GB: wedges), Parts.win (inner particle surfaces), _main.win
    public void writeWIN_GM_pGB()
    {
        StreamWriter fout = null, fout2 = null;
        int i, j, p;
        int nW = 0, nS = 0;
        List<int> matlist = new List<int>();
        List<t_Vector> inner = new List<t_Vector>();//inner nodes, numbered after the surface nodes

        msg.add_mes("> convert mesh >>ANSYS (*.win), solid GB ...");

        string status_memo;
        try
        {
            status_memo = "Vs->regions, areaNs, Vs->faces.. ";
            msg.status_memo = status_memo;
            // Vertex region data and face area normals are built only when gm has not built them
            // yet; orientFs and getNewPositionN both read them.
            if (!gm.isSet_Vregs)
                gm.Vregs_get();
            if (!gm.isSet_areaNs)
                gm.areaNs_get();
            // VsFs[v] lists every face that has vertex v as a corner, e.g. a vertex in six
            // triangles gets six face indices.
            List<int>[] VsFs = new List<int>[gm.vertices.Count];
            for (i = 0; i < VsFs.Length; i++)
                VsFs[i] = new List<int>();
            for (i = 0; i < gm.faces.Count; i++)
                for (j = 0; j < 3; j++)
                    VsFs[gm.faces[i].nodes[j]].Add(i);

            // parts.BinarySearch below maps a region to its position in parts and gives correct
            // results only if parts is in ascending order.
            List<int> parts = gm.getPartList_sorted(false, false);
            parts.Remove(-1);
            List<int>[] PsFs = new List<int>[parts.Count];
            for (p = 0; p < parts.Count; p++)
                PsFs[p] = new List<int>();
            // A face between two particles is added to both lists, so each side gets its own inner
            // face and wedge.
            for (i = 0; i < gm.faces.Count; i++)
                for (j = 0; j < 2; j++)
                    if (gm.faces[i].regions[j] != -1)
                        PsFs[parts.BinarySearch(gm.faces[i].regions[j])].Add(i);

            fout = new StreamWriter(h_foldername + "GBs.win", false);
            fout.WriteLine("! solid GB elements: (wedges I,J,K,K,M,N,O,O: surface face + inner face)\n");
            fout.WriteLine("Mat, 20000" + "\nType, 3");
            fout2 = new StreamWriter(h_foldername + "Parts.win", false);
            fout2.WriteLine("! inner particle surfaces: (triangles)\n");
            fout2.WriteLine("Type, 2");
            // The wedges' Mat is added to matlist so _main.win lists it with the particle
            // materials.
            matlist.Add(20000);

            msg.add_mesM("> solid GB, hGB= " + hGB + "\n region#  h(vertex,face): min / mean / max\n");
            // Each particle stamps faces with p + 1, a value no earlier particle used, so mark
            // needs no reset between particles.
            int[] mark = new int[gm.faces.Count];//particle (p+1) the face is oriented into
            for (p = 0; p < parts.Count; p++)
            {
                status_memo = "solid GB: particle " + (p + 1) + "/" + parts.Count;
                msg.status_memo = status_memo;
                // Must run before the inner nodes are made, since getNewPositionN sums the face
                // normals that this call may negate.
                orientFs(parts[p], PsFs[p], VsFs, mark, p + 1);

                // Refilled per particle by getNewPositionN, so the min, mean and max report below
                // covers only this particle.
                hGBstats = new List<double>();
                Dictionary<int, int> innerN = new Dictionary<int, int>();//surface vertex -> its inner node (node number)
                foreach (int fi in PsFs[p])
                    for (j = 0; j < 3; j++)
                        if (!innerN.ContainsKey(gm.faces[fi].nodes[j]))
                        {
                            inner.Add(getNewPositionN(parts[p], gm.faces[fi].nodes[j], VsFs));
                            // The number is taken after the Add, so it is one-based and follows
                            // the vertices: with 100 vertices the first inner node is 101, the
                            // position writeNodes gives it. A vertex shared by two particles gets
                            // a separate inner node in each.
                            innerN.Add(gm.faces[fi].nodes[j], gm.vertices.Count + inner.Count);
                        }

                int mat = getMat(parts[p]);
                Module1.dr(mat, ref matlist);
                fout2.WriteLine("Mat, " + mat);
                foreach (int fi in PsFs[p])
                {
                    t_Face f = gm.faces[fi];
                    int n0 = innerN[f.nodes[0]], n1 = innerN[f.nodes[1]], n2 = innerN[f.nodes[2]];
                    // no wedge on the RVE-boundary (-1): the inner face stays in its plane
                    if (!f.regions.Contains(-1))
                    {
                        // Wedge layout: the three surface nodes, one-based, with the third
                        // repeated, then the three inner nodes with the third repeated.
                        fout.WriteLine("e, " + (f.nodes[0] + 1) + ", " + (f.nodes[1] + 1) + ", " + (f.nodes[2] + 1) + ", " + (f.nodes[2] + 1) + ", " + n0 + ", " + n1 + ", " + n2 + ", " + n2 + ", ");
                        nW++;
                    }
                    writeTri(fout2, n0, n1, n2);
                    nS++;
                }
                if (hGBstats.Count > 0)
                    msg.add_mesM(" " + Module1.da(parts[p], 8) + "  " + hGBstats.Min().ToString("0.000e+0") + " / " + hGBstats.Average().ToString("0.000e+0") + " / " + hGBstats.Max().ToString("0.000e+0") + "\n");
            }
            fout.Close();
            fout2.Close();
            matlist.Sort();

            status_memo = "nodes.. ";
            msg.status_memo = status_memo;
            fout = new StreamWriter(h_foldername + "nodes.win", false);
            // Written only now, after every particle's inner nodes have been appended to inner.
            writeNodes(fout, inner);
            fout.Close();

            status_memo = "write _main.win ..";
            msg.status_memo = status_memo;
            writeMain("! " + (gm.vertices.Count + inner.Count) + " nodes:\n/input,'nodes','win', \n\n! " + nW + " solid GB elements (wedges)\n/input,'GBs','win', \n\n! " + nS + " particle-Surf elements (triangles)\n/input,'Parts','win', \n", matlist);

            status_memo = "";
            msg.status_memo = status_memo;
            msg.add_mes("done\n");
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.ToString());
            msg.add_mes(" -> exception!\n");

            status_memo = "";
            msg.status_memo = status_memo;
            if (fout != null)
            {
                fout.Close();
            }
            if (fout2 != null)
            {
                fout2.Close();
            }
        }
    }

    // Mat of a region as writeWIN_TG gives it to a tet group: 0 -> 10000, with matonly the material only
    private int getMat(int r)
    {
        // Examples: region 0 gives 10000, region 400012 gives 4 with matonly and stays 400012
        // without it, region 5 stays 5.
        if (r == 0)
            r = 10000;
        if (r > 100000 && matonly)
            r /= 100000;
        return r;
    }

    // "n,i, x, y, z" numbered from 1: all vertices of gm, then the extra nodes
    private void writeNodes(StreamWriter fout, List<t_Vector> extra)
    {
        int i;
        fout.WriteLine("! " + (gm.vertices.Count + extra.Count) + " nodes:");
        for (i = 0; i < gm.vertices.Count + extra.Count; i++)
        {
            t_Vector c = (i < gm.vertices.Count) ? gm.vertices[i].coord : extra[i - gm.vertices.Count];
            // G17 writes enough significant digits to reproduce each double exactly when read
            // back.
            fout.WriteLine("n," + (i + 1) + ", " + c.x.ToString("G17") + ", " + c.y.ToString("G17") + ", " + c.z.ToString("G17"));
        }
    }

    // triangle as 4-node element, the third node twice (as GBs.win of writeWIN_TG)
    private void writeTri(StreamWriter fout, int n0, int n1, int n2)
    {
        fout.WriteLine("e, " + n0 + ", " + n1 + ", " + n2 + ", " + n2 + ", ");
    }

    // _main.win: created-by line, infile, header, the /input lines (inp), the materials
    private void writeMain(string inp, List<int> matlist)
    {
        StreamWriter fout = new StreamWriter(h_foldername + "_main.win", false);
        fout.WriteLine("!created by  VoxSM [ZALBETOR,xy,2017]");
        fout.WriteLine("!infile(base): " + h_filename);
        fout.WriteLine("\n\n!---------- header ----------\n" + win_header + "\n" + "\n!---------- input ----------\n");
        fout.WriteLine(inp);
        fout.WriteLine("! " + matlist.Count + " materials:");
        for (int i = 0; i < matlist.Count; i++)
        {
            fout.WriteLine("!   " + matlist[i]);
        }
        fout.WriteLine("\n!---------- end ----------");
        // No EMid line here, unlike writeWIN_TG's _main.win; only allsel and save follow the
        // material list.
        fout.WriteLine("allsel" +
"\nsave,mesh,db,,model");
        fout.WriteLine();
        fout.Close();
    }

    // orients the faces fs of particle r into it (area normal pointing into r): made consistent over
    // each edge with two faces of r, then each connected piece (outer surface, cavities) is flipped where
    // a point just off its largest face on the normal's side lies outside r: a ray from there cuts the
    // faces of r an even number of times
    private void orientFs(int r, List<int> fs, List<int>[] VsFs, int[] mark, int stamp)
    {
        int i, j, k, n;
        List<int> piece = new List<int>();
        for (i = 0; i < fs.Count; i++)
        {
            // A face already stamped was reached through an earlier piece of this particle.
            if (mark[fs[i]] == stamp)
                continue;
            piece.Clear();
            piece.Add(fs[i]);
            mark[fs[i]] = stamp;
            int fm = fs[i];//largest face of the piece
            // piece is both the result and the work queue: faces added inside the loop are visited
            // later, so the walk covers everything reachable over shared edges.
            for (j = 0; j < piece.Count; j++)//piece grows while walked
            {
                t_Face f = gm.faces[piece[j]];
                if (gm.Fs_areaNs[piece[j]].abs() > gm.Fs_areaNs[fm].abs())
                    fm = piece[j];
                for (k = 0; k < 3; k++)
                {
                    // For the directed edge a to b of f, g becomes a face of r other than f that
                    // also holds b; n counts them, and edges with not exactly one such face, or
                    // whose face is already stamped, are passed over.
                    int a = f.nodes[k], b = f.nodes[(k + 1) % 3], g = -1;
                    n = 0;
                    foreach (int h in VsFs[a])
                        if (h != piece[j] && gm.faces[h].regions.Contains(r) && gm.faces[h].nodes.Contains(b))
                        {
                            g = h;
                            n++;
                        }
                    if (n != 1 || mark[g] == stamp)
                        continue;
                    // g runs a->b as f does: flipped to run b->a
                    if (gm.faces[g].nodes[(gm.faces[g].nodes.IndexOf(a) + 1) % 3] == b)
                        flipFace(g);
                    mark[g] = stamp;
                    piece.Add(g);
                }
            }
            // q is the centroid of the largest face moved along its unit normal by 1e-6 times the
            // square root of the normal's magnitude; for magnitude 4 the shift is 2e-6.
            t_Vector q = (gm.vertices[gm.faces[fm].nodes[0]].coord + gm.vertices[gm.faces[fm].nodes[1]].coord + gm.vertices[gm.faces[fm].nodes[2]].coord) / 3d
                + gm.Fs_areaNs[fm].norm() * (1e-6 * Math.Sqrt(gm.Fs_areaNs[fm].abs()));
            // far lies along a fixed direction with no zero component, scaled by Lx + Ly + Lz, so
            // the segment from q reaches beyond the mesh extents.
            t_Vector far = q + new t_Vector(0.5771, 0.6133, 0.5393) * (gm.Lx + gm.Ly + gm.Lz);
            n = 0;
            // All faces of r are tested, not only this piece, because the other pieces also bound
            // r and can lie between q and far.
            foreach (int h in fs)
                if (t_GMesh.E_cutsF(q, far, gm.vertices[gm.faces[h].nodes[0]].coord, gm.vertices[gm.faces[h].nodes[1]].coord, gm.vertices[gm.faces[h].nodes[2]].coord))
                    n++;
            // An even count means q is outside r, so this piece faces outward and all of its faces
            // are flipped; an odd count leaves it as is.
            if (n % 2 == 0)
                foreach (int h in piece)
                    flipFace(h);
        }
    }

    /// <summary>
    /// Writes a command file that resumes a saved model and, for each listed contact line whose
    /// status is OPEN, selects the elements of that real set with type 5 and adds an ENSym line for
    /// them, ending with allsel, a CnCheck summary and a save. The first field of CnCheckText[0]
    /// gives how many following lines are read. Returns false after showing the exception.
    /// </summary>
    public bool correctCT(string[] CnCheckText, string fn)
    {
        StreamWriter s = null;
        try
        {
            s = new StreamWriter(fn, false);

            s.WriteLine("resume,mesh_.1.1._et70CT,db\n/prep7\n");

            string[] ss = Module1.cx(CnCheckText[0]);
            int n = Convert.ToInt32(ss[0]);

            for (int i = 1; i <= n; i++)
            {
                ss = Module1.cx(CnCheckText[i]);

                // The tenth field (index 9) is the status, compared in upper case; the seventh
                // (index 6) gives the real set number.
                if (ss[10 - 1].ToUpper().ToString() == "OPEN")
                {
                    s.WriteLine("\nesel,s,real,," + ss[7 - 1]);
                    s.WriteLine("esel,r,type,,5");
                    s.WriteLine("ENSym,0,,0,all");
                }
            }
            s.WriteLine("\nallsel" + "\nCnCheck,summary" + "\n\nsave,'%structFileName%+',db\n");
            s.Close();
            return true;
        }
        catch (Exception ex)
        {
            if (s != null)
                s.Close();
            System.Windows.Forms.MessageBox.Show(ex.ToString());
            return false;
        }

    }

    /// <summary>
    /// Swapping nodes 1 and 2 reverses the winding, e.g. (a, b, c) becomes (a, c, b), and the
    /// stored area normal is negated to match.
    /// </summary>
    public void flipFace(int gfi)
    {
        int tmp;
        gm.Fs_areaNs[gfi] = (gm.Fs_areaNs[gfi]) * (-1d);
        tmp = gm.faces[gfi].nodes[2];
        gm.faces[gfi].nodes[2] = gm.faces[gfi].nodes[1];
        gm.faces[gfi].nodes[1] = tmp;
    }

    /// <summary>
    /// gets interpolated new Position for a given Vertex and particle 
    /// </summary>
    /// <param name="partNumRegion">(Region-)number of the particle</param>
    /// <param name="vi">Vertex-Index(from general data-structure)</param>
    /// <param name="VsFs">inverted incidence-relation (i.e. all connected faces to this vertex)</param>
    /// <returns></returns>
    public t_Vector getNewPositionN(int partNumRegion, int vi, List<int>[] VsFs)
    {
        int node_x = 0, node_y = 0, k;
        t_Vector dr = new t_Vector(0.0d, 0.0d, 0.0d);
        int j = 0;

        // Start direction: the sum of the unit normals of this particle's faces at vi, each
        // weighted by the corner angle at vi from WeightFac, then scaled to length hGB.
        if (VsFs[vi].Count > 0)
        {
            do
            {
                if (gm.faces[VsFs[vi][j]].regions.Contains(partNumRegion))
                {
                    t_Vector delta_v = (gm.Fs_areaNs[VsFs[vi][j]].norm()) * (WeightFac(vi, VsFs[vi][j]));

                    dr = dr + delta_v;
                }
                j = j + 1;
            } while (j < VsFs[vi].Count);
        }//wmittelnormalvektor aller aus liste + aus wmlvl...
        dr = dr.norm() * hGB;


        //normal-vertex also limited by the maximum that results from the factor h(GB-level of the face) as is: hmin_P_rel/h_P_rel
        double tmp1 = hGB;//laenge von normale begrenzen an letzter stelle!!
        // Bounds on the offset along each face normal, e.g. hGB = 0.1 with hmin_P_rel 0.5 and
        // hmax_P_rel 2 gives 0.05 to 0.2.
        double hmin_P = hmin_P_rel * tmp1;
        double hmax_P = hmax_P_rel * tmp1;

        double cor_P = de_P_rel * tmp1;

        bool all_fine;
        //correct Hmin up to NmaxP times
        int counter;
        counter = 0;
        int nmaxP = NmaxP;

        int i;
        int idx;
        do
        {
            // Each round first clears the components of dr for a vertex lying on a wall of the
            // box: at x = 0 or x = Lx the offset gets no x part, so the inner node stays in that
            // wall plane.
            if (gm.vertices[vi].regions.Contains(-1))
            {//these vertices are bnd-vertices also to outside of the structure
                if (gm.vertices[vi].coord.x == 0d || gm.vertices[vi].coord.x == gm.Lx)
                {
                    dr.x = 0.0d;
                }
                if (gm.vertices[vi].coord.y == 0d || gm.vertices[vi].coord.y == gm.Ly)
                {
                    dr.y = 0.0d;
                }
                if (gm.vertices[vi].coord.z == 0d || gm.vertices[vi].coord.z == gm.Lz)
                {
                    dr.z = 0.0d;
                }
            }

            all_fine = true;
            counter++;
            idx = 0;
            if (VsFs[vi].Count > 0)
            {
                do
                {
                    // Only faces of this particle that are not on the outer boundary constrain dr.
                    if (gm.faces[VsFs[vi][idx]].regions.Contains(partNumRegion) && !gm.faces[VsFs[vi][idx]].regions.Contains(-1))
                    {//Ztest ob fl.at vertex . die vert.normale soll sich auch nur auf die "richtige" seite bezihen 
                        t_Vector n = gm.Fs_areaNs[VsFs[vi][idx]].norm();
                        double proj = Module1.dotProduct(n, dr);

                        // A projection outside the bounds is moved exactly onto the bound and the
                        // round restarts from the first face, since that change can break an
                        // earlier check; the 1e-15 tolerance stops a value already on the bound
                        // from triggering again.
                        if (proj < hmin_P - 0.000000000000001)
                        {
                            dr += n * (hmin_P - proj);
                            all_fine = false;
                            break;
                        }
                        if (proj > hmax_P + 0.000000000000001)
                        {
                            dr -= n * (proj - hmax_P);
                            all_fine = false;
                            break;
                        }
                        // node_x and node_y are the face's other two corners, taken in cyclic
                        // order after vi.
                        if (gm.faces[VsFs[vi][idx]].nodes[0] == vi)
                        {
                            node_x = gm.faces[VsFs[vi][idx]].nodes[1];
                            node_y = gm.faces[VsFs[vi][idx]].nodes[2];
                        }
                        else if (gm.faces[VsFs[vi][idx]].nodes[1] == vi)
                        {
                            node_x = gm.faces[VsFs[vi][idx]].nodes[2];
                            node_y = gm.faces[VsFs[vi][idx]].nodes[0];
                        }
                        else if (gm.faces[VsFs[vi][idx]].nodes[2] == vi)
                        {
                            node_x = gm.faces[VsFs[vi][idx]].nodes[0];
                            node_y = gm.faces[VsFs[vi][idx]].nodes[1];
                        }
                        t_Vector vec1 = gm.vertices[node_x].coord - gm.vertices[vi].coord;
                        t_Vector vec2 = gm.vertices[node_y].coord - gm.vertices[vi].coord;
                        double proj1 = Module1.dotProduct(vec1.norm(), dr);
                        // dr's component along each edge from vi must stay below half the edge
                        // length minus cor_P, e.g. edge 1.0 and cor_P 0.1 allow at most 0.4; any
                        // excess is subtracted along the edge.
                        if (proj1 > (vec1.abs() * (0.5d) - cor_P + 0.000000000000001))
                        {
                            dr -= (vec1.norm()) * (proj1 - ((vec1.abs() * (0.5d)) - cor_P));
                            all_fine = false;
                        }
                        double proj2 = Module1.dotProduct(vec2.norm(), dr);
                        if (proj2 > (vec2.abs() * (0.5d) - cor_P + 0.000000000000001))
                        {
                            dr -= ((vec2.norm()) * (proj2 - ((vec2.abs() * (0.5d)) - cor_P)));
                            all_fine = false;
                            break;
                        }
                        // A correction along the first edge also ends this round and restarts the
                        // face scan.
                        if (!all_fine)
                            break;
                    }

                    idx++;
                } while (idx < VsFs[vi].Count);//1teratoes durch alle (sofern angrenzenden)

            }//if(count>0)..
            if (all_fine)
            {
                break;
            }
            // After more than NmaxP failing rounds the normal bounds widen by dh_P_rel * hGB on
            // each side and the count restarts; once hmin_P falls below minh_P_rel * hGB the
            // search stops with all_fine still false.
            if (counter > nmaxP)
            {
                tmp1 = hGB;
                double delta_hP = dh_P_rel * tmp1;
                hmin_P = hmin_P - delta_hP;
                hmax_P = delta_hP + hmax_P;
                counter = 0;
                if (hmin_P < minh_P_rel * tmp1)
                    break;
            }
        } while (!all_fine);


        // On failure the faces around vi are written to vertexNormal_failure.smesh under -IOfiles-
        // in the startup folder and an exception is thrown, which the caller's catch reports.
        if (all_fine == false)
        {
            MessageBox.Show("hmin to small!", "failed!");
            StreamWriter s = new StreamWriter(System.Windows.Forms.Application.StartupPath + "\\-IOfiles-\\" + "vertexNormal_failure.smesh");
            // Written layout: point count and dimension, three points per face numbered from 0, a
            // polygon line per face marked with the region on its other side (-10 if it does not
            // touch the particle), then zero holes and zero regions.
            s.WriteLine(VsFs[vi].Count * 3 + "  " + "3 0 0");

            for (i = 0; i < VsFs[vi].Count; i++)
            {
                string m = " ";
                s.WriteLine((3 * i) + "  " + gm.vertices[gm.faces[VsFs[vi][i]].nodes[0]].coord.printS().Replace(",", m).Replace("(", m).Replace(")", m));
                string o = " ";
                s.WriteLine((3 * i + 1) + "  " + gm.vertices[gm.faces[VsFs[vi][i]].nodes[1]].coord.printS().Replace(",", o).Replace("(", o).Replace(")", o));
                string p = " ";
                s.WriteLine((3 * i + 2) + "  " + gm.vertices[gm.faces[VsFs[vi][i]].nodes[2]].coord.printS().Replace(",", p).Replace("(", p).Replace(")", p));


            }

            s.WriteLine(VsFs[vi].Count + "  " + "1");

            //write faces (as polygons)
            for (i = 0; i < VsFs[vi].Count; i++)
            {
                if (gm.faces[VsFs[vi][i]].regions[0] == partNumRegion)
                    k = gm.faces[VsFs[vi][i]].regions[1];
                else if (gm.faces[VsFs[vi][i]].regions[1] == partNumRegion)
                    k = gm.faces[VsFs[vi][i]].regions[0];
                else
                    k = -10;
                s.WriteLine("3  " + (3 * i) + " " + ((3 * i) + 1) + " " + ((3 * i) + 2) + "  " + k);
            }

            s.WriteLine("0 #holes");
            s.WriteLine("0 #regions");

            s.Close();
            throw new Exception("  PartNUM: " + partNumRegion + " --> h(vi=" + vi + ",fi) < MINh*hGB" + "\n  Vs->regs: " + gm.vertices[vi].printRegs() + "\n  s. '\\-IOfiles-\\vertexNormal_failure.smesh'");
        }

        //for statistics..                     lvl1
        for (j = 0; j < VsFs[vi].Count; j++)
        {
            // Stores each final projection of dr on the face normals for the per-particle min,
            // mean and max report.
            if (gm.faces[VsFs[vi][j]].regions.Contains(partNumRegion) && !(gm.faces[VsFs[vi][j]].regions.Contains(-1)))
            {
                t_Vector n = gm.Fs_areaNs[VsFs[vi][j]].norm();
                hGBstats.Add(Module1.dotProduct(n, dr));
            }
        }//for ende
        // gm is not changed; the caller appends the returned position as a new node.
        return gm.vertices[vi].coord + dr;

    }

    //beta---------------------------------
    public double WeightFac(int vi, int gfi)       //gewicht vom j-ten DREIECK auf k-E
    {
        int k = 0, j = 0;
        if (gm.faces[gfi].nodes[0] == vi)
        {
            j = gm.faces[gfi].nodes[1];
            k = gm.faces[gfi].nodes[2];
        }
        else if (gm.faces[gfi].nodes[1] == vi)
        {
            j = gm.faces[gfi].nodes[0];
            k = gm.faces[gfi].nodes[2];
        }
        else if (gm.faces[gfi].nodes[2] == vi)
        {
            j = gm.faces[gfi].nodes[1];
            k = gm.faces[gfi].nodes[0];
        }

        t_Vector vi2j = gm.vertices[j].coord - gm.vertices[vi].coord;
        t_Vector vi2k = gm.vertices[k].coord - gm.vertices[vi].coord;
        vi2j = vi2j.norm();
        vi2k = vi2k.norm();
        double dotpro = Module1.dotProduct(vi2j, vi2k);

        return Math.Acos(dotpro);
    }

    public bool haveSharedEdge(int f1gm, int f2gm)
    {
        List<int> f1nds = new List<int>(3), f2nds = new List<int>(3);
        int i;
        for (i = 0; i < 3; i++)
        {
            f1nds.Add(gm.faces[f1gm].nodes[i]);
            f2nds.Add(gm.faces[f2gm].nodes[i]);
        }
        if (Module1.dv(f1nds, f2nds).Count > 1)
            return true;
        else
            return false;
    }

    //destructor
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
        // Both branches only drop the gm reference; the class keeps no open streams, as every
        // converter opens and closes its own.
        if (disposing)
        {
            this.gm = null;
            // get rid of managed resources
        }
        else
        {
            try
            {
                // get rid of unmanaged resources
                this.gm = null;
            }
            finally { }
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}
