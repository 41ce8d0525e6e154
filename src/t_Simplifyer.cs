using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using VoxSM;
using t_Edgeindex = System.Int32;
using t_Faceindex = System.Int32;
using t_Vertexindex = System.Int32;



partial class t_Simplifyer
{
    // counter indices (TestRuns, TestRejections):
    //   0: contractions
    //   1: Vregs
    //   2: Fs folding
    //   3: fA_max
    //   4: fA_min
    //   5: lmin/med
    //   6: lmed²/A
    //   7: FQ
    //   8: V numEsMax
    //   9: eLmax
    //  10: EP
    //  11: E-2Fs(reg)
    //  12: V-3Es
    //  13: pinch close
    //  14: Fs intersect
    //  15: FocalPoint
    //  16: costs
    //  17: pinched corner
    //  18: eL growth factor



    public t_GMesh gm;
    public t_Messager msg;


    // -> var_globList:
    public int hn1, hn2, h_ei;
    public int h_heapIndex;
    public t_Vertex hv;
    public List<t_Face> hFaces; public t_Face hF;
    public List<t_Edge> hEdges; public t_Edge hE;
    public List<t_Vertex> hNeighs;
    public List<t_Faceindex> hFaceIs;
    public List<t_Edgeindex> hEdgeIs;
    public List<t_Vertexindex> hNeighIs;
    public List<t_Faceindex> hfaceIsToClear;
    public List<t_Edgeindex> hedgeIsToClear;
    public t_Vector p1, p2, p3;
    public List<t_Vector> hFs_areaNs;
    public List<t_Vertexindex> cleared_Vs;
    public List<t_Faceindex> cleared_Fs;
    public List<bool> Es_isCleared;
    public List<bool> Fs_isCleared;
    public List<bool> Vs_isCleared;
    public List<int> hvalidNs;
    public List<int> hQ12faces;
    public List<int> hEdgesToUpdate;
    public int[] TestRejections, TestRuns;
    public int[] tPC_details;
    public double[] SimpTimes;
    public List<int> hT_found, hT_count;
    public List<double> hT_FsAs, hT_EsLs, hT_eLsF, hT_eLsFb;
    public double heLmax, heLmin;
    public int sSimp_runs, simpRun;
    public List<int> FaceRemovalCount_runs;



    // -> initHeap():
    public t_StructListSorter heap;
    public List<t_Vector> Es_newPs;
    public List<int> IndsOf_eiInHeap;
    public bool isSet_eHeap = false;

    // -> var_Heap:
    public EQ.t_ErrorQuadratic h_Q;
    public bool s_EH_useCosts, s_EH_fixR4p, s_EH_FPr3p, s_EH_FPr2, s_EH_FPr2flat;
    public bool s_EH_r0cost,s_EH_inverseSort;
    public double s_EH_FPr2flatTol;
    public bool s_EH_edgesEdgesOnly, s_EH_edgesEdgesNot, s_EH_badFs;

    // -> initTmpData():
    public double sT_foldingNumMin, sT_FAmax, sT_FAmin, sT_lminlmed_Min, sT_lmed2A_Max, sT_FQmin;
    public double sT_eLmaxR3, sT_eLmaxR4,sT_eLmaxFac;
    public int sT_hvEsMax;
    public bool sT_pinchCloseT, sT_intersectionT, sT_needGrid;
    public bool sT_sepCostsPores;
    public double sT_dThres, sT_dFac;
    public double sT_errMax, sT_errMaxPores;
    public double sBad_FQmin, sBad_FAmin;
    public int sBad_rejected_noMoreBad;
    public bool sBad_eHeap;


    /// <summary>
    /// gm must be set through setHandle before any heap or contraction call.
    /// </summary>
    public t_Simplifyer(ref t_Messager _msg) { msg = _msg; }
    public void setHandle(ref t_GMesh _gm) { gm = _gm; }

    public void freeHandles()
    {
        gm = null;
        freeTmpData();
    }



    // --> heap:
    public void initHeap()
    {
        heap = new t_StructListSorter();
        Es_newPs = new List<t_Vector>();
        IndsOf_eiInHeap = new List<int>();
    }
    public void freeHeap()
    {
        heap = null;
        Es_newPs = null;
        IndsOf_eiInHeap = null;
        isSet_eHeap = false;
    }

    // -->TMP:
    public void initTmpData()
    {
        t_Vector nullV = new t_Vector();

        //tmp, because maybe ei not yet copied
        hv = new t_Vertex(nullV);
        hF = new t_Face();
        hE = new t_Edge();

        hNeighs = new List<t_Vertex>();
        hFaces = new List<t_Face>();
        hEdges = new List<t_Edge>();

        hFaceIs = new List<t_Faceindex>();
        hEdgeIs = new List<t_Edgeindex>();
        hNeighIs = new List<t_Vertexindex>();

        hfaceIsToClear = new List<int>();
        hedgeIsToClear = new List<int>();

        hFs_areaNs = new List<t_Vector>();
        cleared_Vs = new List<int>();
        cleared_Fs = new List<int>();

        Es_isCleared = new List<bool>();
        Fs_isCleared = new List<bool>();
        Vs_isCleared = new List<bool>();

        hvalidNs = new List<int>();
        hQ12faces = new List<int>();
        hEdgesToUpdate = new List<int>();

        TestRejections = new int[19];
        TestRuns = new int[19];
        tPC_details = new int[5];
        SimpTimes = new double[4];

        hT_found = new List<int>();
        hT_count = new List<int>();
        hT_FsAs = new List<double>();
        hT_EsLs = new List<double>();
        hT_eLsF = new List<double>();
        hT_eLsFb = new List<double>();

        FaceRemovalCount_runs = new List<int>();

    }

    /// <summary>
    /// The flag lists start false for every current mesh element and are indexed by the original
    /// indices.
    /// </summary>
    public void setTmpLists()
    {
        cleared_Vs.Capacity = gm.vertices.Count;
        cleared_Fs.Capacity = gm.faces.Count;
        Vs_isCleared.Capacity = gm.vertices.Count;
        Fs_isCleared.Capacity = gm.faces.Count;
        Es_isCleared.Capacity = gm.edges.Count;

        int n;
        for (n = 0; n < gm.edges.Count; n++) { Es_isCleared.Add(false); }
        for (n = 0; n < gm.faces.Count; n++) { Fs_isCleared.Add(false); }
        for (n = 0; n < gm.vertices.Count; n++) { Vs_isCleared.Add(false); }

    }
    public void freeTmpData()
    {
        hv = null;
        hF = null;
        hE = null;

        hNeighs = null;
        hNeighIs = null;
        hFaces = null;
        hFaceIs = null;
        hfaceIsToClear = null;
        hEdges = null;
        hEdgeIs = null;
        hedgeIsToClear = null;

        hFs_areaNs = null;
        cleared_Vs = null;
        cleared_Fs = null;
        Es_isCleared = null;
        Fs_isCleared = null;
        Vs_isCleared = null;

        hvalidNs = null;
        hQ12faces = null;
        hEdgesToUpdate = null;
        TestRejections = null;
        TestRuns = null;
        tPC_details = null;
        SimpTimes = null;
        hT_found = null;
        hT_count = null;
        hT_FsAs = null;
        hT_EsLs = null;
        hT_eLsF = null;
        hT_eLsFb = null;
        FaceRemovalCount_runs = null;
    }

    public string statusString()
    {
        string res;
        if (isSet_eHeap)
        {
            int heapSize = heap.data.Count;
            res = " " + heapSize.ToString("N0") + "  edges on heap";
        }
        else { res = "   heap not set"; }
        return res;
    }



    //--> est heap-memory-occupation:
    public void getMemoryUsage()
    {
        int loc_Bytes, all_Bytes;
        loc_Bytes = 0;
        all_Bytes = 0;

        if (isSet_eHeap)
        {
            // Estimate: 2 vectors of 3 four-byte values per edge, plus 3 four-byte values per heap
            // entry. The percentage compares used Count against allocated Capacity.
            loc_Bytes += 3 * 4 * 2 * Es_newPs.Count;
            all_Bytes = loc_Bytes;

            loc_Bytes += 1 * 4 * 3 * heap.data.Count;
            all_Bytes += 1 * 4 * 3 * heap.data.Capacity;
        }

        double innerSpace_inBytes = all_Bytes;
        double MB = 1024 * 1024 * 1.0;
        double innerSpace_inMB = innerSpace_inBytes / MB;
        // With no heap this is 0/0 and prints NaN.
        double percent = loc_Bytes / innerSpace_inBytes * 100;

        msg.add_mesM(" HEAP[]    : " + percent.ToString("N1")
            + "% of " + innerSpace_inMB.ToString("N2") + " MB\n");
    }



    public void report_badFs([MarshalAs(UnmanagedType.U1)] bool detail)
    {
        //nur nach "schlechten" F suchen  (d² und fA)
        double FQ, FA;
        int numBadFs = 0;
        string badFs_data = "";
        int fi;
        List<double> es = new List<double>(3);

        for (fi = 0; fi < gm.faces.Count; fi++)
        {
            if (gm.isSet_areaNs) { FA = gm.Fs_areaNs[fi].abs(); }
            else
            {
                t_Vector VX = gm.vertices[gm.faces[fi].nodes[2]].coord - gm.vertices[gm.faces[fi].nodes[0]].coord;
                t_Vector VZ = Module1.crossProduct(gm.vertices[gm.faces[fi].nodes[1]].coord - gm.vertices[gm.faces[fi].nodes[0]].coord, VX);
                FA = VZ.abs() * 0.5;
            }
            FQ = Module1.di(gm.vertices[gm.faces[fi].nodes[0]].coord, gm.vertices[gm.faces[fi].nodes[1]].coord, gm.vertices[gm.faces[fi].nodes[2]].coord, FA, ref es);

            if (FA < sT_FAmin || FQ < sT_FQmin)
            {
                numBadFs++;

                if (detail) { badFs_data += Module1.da(fi, 8) + ":  fA=" + FA.ToString("0.0e+0") + ", fQ="
                    + FQ.ToString("0.0e+0") + "\n"; }
            }
        }//for fi

        msg.add_mesM("bad Faces: (uses FAmin/FQmin)  -> " + numBadFs.ToString() + "\n");
        if (detail)
        {
            if (numBadFs > 100)
            {
                if (MessageBox.Show("really print " + numBadFs.ToString() + " bad faces?", "confirm", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    msg.add_mesM(badFs_data);
            }
            else
            {
                msg.add_mesM(badFs_data);
            }
        }
        msg.status_memo = "";
    }

    public void build_eHeap()
    {
        if (gm.isSet_Vneighs) gm.Vneighs_free();
        if (!gm.isSet_Vregs) gm.Vregs_get();

        if (!gm.isSet_Enodes || !gm.isSet_Efaces || !gm.isSet_Vedgs) gm.Enodes_Efaces_Vedges_get();

        if (s_EH_useCosts || s_EH_badFs)    if (!gm.isSet_areaNs) gm.areaNs_get();
        if (s_EH_useCosts)                  if (!gm.isSet_FsKps) gm.FsKps_get();


        msg.printMstatus = true;
        msg.add_mes("> build __Edge-HEAP__:\n");

        if (s_EH_edgesEdgesOnly)            { msg.add_mes(" edges-Es_only,"); }
        if (s_EH_edgesEdgesNot)             { msg.add_mes(" no_edges-Es,"); }
        if (s_EH_badFs)
        {
            msg.add_mes(" badFs-Es_only (fQ<" + sT_FQmin.ToString("0.##########") + ",fA<" + sT_FAmin.ToString("0.###e0") + ")");
            sBad_FQmin = sT_FQmin;
            sBad_FAmin = sT_FAmin;
        }
        if (s_EH_edgesEdgesOnly || s_EH_badFs) { msg.add_mes("\n"); }

        printHeapSettings();

        initHeap();
        initTmpData();

        sBad_eHeap = s_EH_badFs;

        msg.add_mes(" building Heap ...");
        msg.performance.startTimeMeasurement();

        t_Vector nullV = new t_Vector();
        heap.data.Capacity = gm.edges.Count;
        Es_newPs.Capacity = gm.edges.Count;

        //------------------------------------------------
        //fill:
        for (int ei = 0; ei < gm.edges.Count; ei++)
        {
            // Progress text only; it is written once per edge.
            double perc = ((double)ei / (double)gm.edges.Count) * 100;
            msg.status_memo = perc.ToString("0.00") + "%";
            hn1 = gm.edges[ei].nodes[0];
            hn2 = gm.edges[ei].nodes[1];

            Es_newPs.Add(nullV);

            if (!s_EH_edgesEdgesOnly || gm.vertices[hn1].regions.Count >= 3 || gm.vertices[hn2].regions.Count >= 3)
            {
                if (!s_EH_edgesEdgesNot || (gm.vertices[hn1].regions.Count <= 2 && gm.vertices[hn2].regions.Count <= 2))
                {
                    if (s_EH_badFs)
                    {
                        bool hasBadF = false;
                        for (int h = 0; h < gm.edges[ei].faces.Count; h++)
                        {
                            // In bad-faces mode only edges next to a face below fAmin or fQmin are
                            // queued; the thresholds are kept in sBad_* so later checks use the
                            // same limits.
                            if (gm.Fs_areaNs[gm.edges[ei].faces[h]].abs() < sT_FAmin
                                || Module1.di(gm.vertices[gm.faces[gm.edges[ei].faces[h]].nodes[0]].coord,
                                gm.vertices[gm.faces[gm.edges[ei].faces[h]].nodes[1]].coord,
                                gm.vertices[gm.faces[gm.edges[ei].faces[h]].nodes[2]].coord,
                                gm.Fs_areaNs[gm.edges[ei].faces[h]].abs(), ref hT_eLsF) < sT_FQmin)
                            {
                                hasBadF = true;
                                break;
                            }
                        }//for h (flist)
                        if (!hasBadF) continue;
                    }

                    // Berechnung -> neuer Ecken Punkt:
                    h_ei = ei;
                    t_Vector newPos = getOptNewPos_checkRVE(hn1, hn2);
                    // With costs disabled every entry costs 0, and the heap keeps edge order
                    // because it is not sorted.
                    heap.addEntry(getCost(newPos, h_Q), ei);
                    Es_newPs[ei] = newPos;
                }
            }
        }//for iEs


        if (s_EH_useCosts)
        {
            msg.status_memo = "sort eHeap..";
            heap.sortData();
        }


        // inverse index: IndsOf_eiInHeap[ei] = position of edge ei on the heap (-1 if not on heap)
        IndsOf_eiInHeap.Capacity = gm.edges.Count;
        // Filled up to Capacity, which equals gm.edges.Count, so every edge index has a slot.
        for (int i = 0; i < IndsOf_eiInHeap.Capacity; i++) { IndsOf_eiInHeap.Add(-1); }
        for (int i = 0; i < heap.data.Count; i++)
        {
            IndsOf_eiInHeap[heap.data[i].index] = i;
        }


        int numTestsFocal = TestRuns[15];
        int numEdgesOnHeap = heap.data.Count;
        msg.add_mesM("build Edge-Heap:  -> " + numEdgesOnHeap.ToString("N0") + " edges\n "
            + numTestsFocal.ToString("N0") + " x FocalPoint (Q not invertible, ..)\n");

        // The scratch data is freed here; contract_eHeap recreates it with initTmpData.
        freeTmpData();

        isSet_eHeap = true;
        double workTime = msg.performance.getTime_ms(0, true);
        msg.add_mes("done (" + workTime.ToString("N2") + " ms)\n");

        if (s_EH_useCosts && heap.data.Count > 0)
        {
            // The data is sorted ascending, so the first and last entries give the cost range.
            double cMax = heap.data[heap.data.Count - 1].value;
            double cMin = heap.data[0].value;
            msg.add_mes("  costs: " + cMin.ToString("0.00e+0") + " - " + cMax.ToString("0.00e+0") + "\n");

            printHeap();
        }

        

        msg.status_memo = "";
    }


    public void printHeapSettings()
    {
        string s = " " + gm.get_fixRVE_String();
        s += "\n fix_corners(r4+)=" + s_EH_fixR4p;
        s += ", use_Costs=" + s_EH_useCosts;

        if (s_EH_useCosts) { s += ", high_costs_1st=" + s_EH_inverseSort + "\n";

            s += " FP(r3p-edges)=" + s_EH_FPr3p
                + ", FP(r2)=" + s_EH_FPr2;
            if (s_EH_FPr2) { s += " (only_flat=" + s_EH_FPr2flat;
                if (s_EH_FPr2flat) { s += ", tol=" + s_EH_FPr2flatTol.ToString("0.00e+0"); }
                s += ")";
            }
            if (s_EH_FPr2 || s_EH_FPr3p) { s += ", noFP(r0)=" + s_EH_r0cost; }
        }
        s += "\n";

        msg.add_mes(s);
    }
    public void printHeap()
    {
        if (heap.data.Count >= 5)
        {
            double val = 0.0d;
            string s = " the |costs|:\n";

            // From each fifth of the heap, skips ahead past ties so the printed share covers every
            // entry with that cost.
            int ind = heap.data.Count / 5;
            for (; ind < heap.data.Count - 1; ind++)
            {
                t_StructListSorter.t_Entry e2 = heap.data[ind];
                val = e2.value;
                t_StructListSorter.t_Entry e1 = heap.data[ind + 1];
                if (e1.value != val) break;
            }
            double cost1stQuit = val;
            double ind1stQuit = ((double)ind * 100.0d) / (double)heap.data.Count;
            s += "  " + (ind1stQuit).ToString("N0") + "% have costs <= " + cost1stQuit.ToString("0.0e+0") + "\n";


             ind = heap.data.Count * 2 / 5;
            for (; ind < heap.data.Count - 1; ind++)
            {
                t_StructListSorter.t_Entry e2 = heap.data[ind];
                val = e2.value;
                t_StructListSorter.t_Entry e1 = heap.data[ind + 1];
                if (e1.value != val) break;
            }
            double cost2ndQuit = val;
            double ind2ndQuit = ((double)ind * 100.0d) / (double)heap.data.Count;
            s += "  " + (ind2ndQuit).ToString("N0") + "% have costs <= " + cost2ndQuit.ToString("0.0e+0") + "\n";

            
            ind = heap.data.Count * 3 / 5;
            for (; ind < heap.data.Count - 1; ind++)
            {
                t_StructListSorter.t_Entry e2 = heap.data[ind];
                val = e2.value;
                t_StructListSorter.t_Entry e1 = heap.data[ind + 1];
                if (e1.value != val) break;
            }
            double cost3rdQuit = val;
            double ind3rdQuit = ((double)ind * 100.0d) / (double)heap.data.Count;
            s += "  " + (ind3rdQuit).ToString("N0") + "% have costs <= " + cost3rdQuit.ToString("0.0e+0") + "\n";


            ind = heap.data.Count * 4 / 5;
            for (; ind < heap.data.Count - 1; ind++)
            {
                t_StructListSorter.t_Entry e2 = heap.data[ind];
                val = e2.value;
                t_StructListSorter.t_Entry e1 = heap.data[ind + 1];
                if (e1.value != val) break;
            }
            double cost4thQuit = val;
            double ind4thQuit = ((double)ind * 100.0d) / (double)heap.data.Count;
            s += "  " + (ind4thQuit).ToString("N0") + "% have costs <= " + cost4thQuit.ToString("0.0e+0") + "\n";



            msg.add_mesM(s);
        }//if anythingLeft

    }
    /// <summary>
    /// The point is first clamped into the box [0,L] on each axis. With fixRVE, each axis is then
    /// pinned to 0 or L when either end vertex lies within fixRVE_tol of that plane, so boundary
    /// vertices never leave their plane. The 0 plane wins when both apply.
    /// </summary>
    public t_Vector checkRVE_Boarder(t_Vector newP, t_Vertexindex nv1, t_Vertexindex nv2)
    {
        // clamp into the RVE:
        if (newP.x < 0.0d) newP.x = 0.0d;
        if (newP.y < 0.0d) newP.y = 0.0d;
        if (newP.z < 0.0d) newP.z = 0.0d;


        if (newP.x > gm.Lx) newP.x = gm.Lx;
        if (newP.y > gm.Ly) newP.y = gm.Ly;
        if (newP.z > gm.Lz) newP.z = gm.Lz;
        
        if (!gm.fixRVE) return newP;

        t_Vector bound2, bound1;
        bound1 = gm.vertices[nv1].coord; bound2 = gm.vertices[nv2].coord;

        // snap to the boundary a vertex of the edge lies on:
        if (Math.Abs(bound1.x - 0.0d) < gm.fixRVE_tol || Math.Abs(bound2.x - 0.0d) < gm.fixRVE_tol) newP.x = 0.0d;
        else if (Math.Abs(bound1.x - gm.Lx) < gm.fixRVE_tol || Math.Abs(bound2.x - gm.Lx) < gm.fixRVE_tol) newP.x = gm.Lx;


        if (Math.Abs(bound1.y - 0.0d) < gm.fixRVE_tol || Math.Abs(bound2.y - 0.0d) < gm.fixRVE_tol) newP.y = 0.0d;
        else if (Math.Abs(bound1.y - gm.Ly) < gm.fixRVE_tol || Math.Abs(bound2.y - gm.Ly) < gm.fixRVE_tol) newP.y = gm.Ly;


        if (Math.Abs(bound1.z - 0.0d) < gm.fixRVE_tol || Math.Abs(bound2.z - 0.0d) < gm.fixRVE_tol) newP.z = 0.0d;
        else if (Math.Abs(bound1.z - gm.Lz) < gm.fixRVE_tol || Math.Abs(bound2.z - gm.Lz) < gm.fixRVE_tol) newP.z = gm.Lz;

        return newP;
    }
    /// <summary>
    /// Sums Fs_Kps over the union of faces around both vertices, each face once; hQ12faces is
    /// shared scratch and is cleared on entry.
    /// </summary>
    public EQ.t_ErrorQuadratic getQ_ofEsV1V2(int nv1, int nv2)
    {
        hQ12faces.Clear();

        for (int hv1Count = 0; hv1Count < gm.vertices[nv1].edges.Count; hv1Count++)
        {
            for (int f = 0; f < gm.edges[gm.vertices[nv1].edges[hv1Count]].faces.Count; f++)
            {
                int fv1 = gm.edges[gm.vertices[nv1].edges[hv1Count]].faces[f];
                if (!hQ12faces.Contains(fv1))
                {
                    hQ12faces.Add(fv1);
                }
            }//f
        }//v1-edgeList

        for (int hv2Count = 0; hv2Count < gm.vertices[nv2].edges.Count; hv2Count++)
        {
            for (int f = 0; f < gm.edges[gm.vertices[nv2].edges[hv2Count]].faces.Count; f++)
            {
                int fv2 = gm.edges[gm.vertices[nv2].edges[hv2Count]].faces[f];
                if (!hQ12faces.Contains(fv2))
                {
                    hQ12faces.Add(fv2);
                }
            }//f
        }//v2-edgeList
        EQ.t_ErrorQuadratic Q12 = new EQ.t_ErrorQuadratic();
        for (int h = 0; h < hQ12faces.Count; h++) { Q12 = Q12 + gm.Fs_Kps[hQ12faces[h]]; }

        return Q12;
    }
    public double getCost(t_Vector newP, EQ.t_ErrorQuadratic q)
    {
        double costs;
        if (this.s_EH_useCosts) { costs = Module1.dp(newP, q, gm.Lx); }
        else { costs = 0.0d; }
        return costs;
    }

    public void updateHeap()
    {
    	hEdgesToUpdate.Clear();
        for (int h = 0; h < hNeighs.Count; h++)
        {
            for (int iEneigh = 0; iEneigh < hNeighs[h].edges.Count; iEneigh++)
            {
                int ei2up = hNeighs[h].edges[iEneigh];
                if (!hEdgesToUpdate.Contains(ei2up))
                {
                    hEdgesToUpdate.Add(ei2up);
                }

            }//iEneigh
        }//each neigh

        for (int ei = 0; ei < hEdgesToUpdate.Count; ei++)
        {
            int Ei = hEdgesToUpdate[ei];
            int heapInd = IndsOf_eiInHeap[Ei];
            // Only edges still ahead in the current pass (index ≥ h_heapIndex) get new values;
            // earlier entries are already done. Edges not on the heap hold -1 and are skipped.
            if (heapInd >= h_heapIndex)
            {
                t_Vector newP = getOptNewPos_checkRVE(gm.edges[Ei].nodes[0], gm.edges[Ei].nodes[1]);
                Es_newPs[Ei] = newP;

                // setValue changes a value in place without re-sorting; the order is restored only
                // by refreshHeap at the next run.
                if (s_EH_useCosts) { heap.setValue(heapInd, getCost(Es_newPs[Ei], h_Q)); }
            }
        }
    }
    

    public void refreshHeap()
    {
        for (int hi = 0; hi < heap.data.Count; hi++)
        {
            t_StructListSorter.t_Entry h_ = heap.data[hi];
            h_ei = h_.index;

            if (!Es_isCleared[h_ei])
            {
                double percDone = (double)hi / (double)gm.edges.Count * 100.0d;
                int M = sSimp_runs;
                int m = simpRun;
                string status_ = "[" + m.ToString() + "/" + M.ToString() + "]    " + "update eHeap..  " + percDone.ToString("N2");
                msg.status_memo = status_;


                t_Vector newP_ = getOptNewPos_checkRVE(gm.edges[h_ei].nodes[0], gm.edges[h_ei].nodes[1]);
                Es_newPs[h_ei] = newP_;

                if (s_EH_useCosts) {
                    heap.setValue(IndsOf_eiInHeap[h_ei], getCost(Es_newPs[h_ei], h_Q));
                }
            }
        }//for-each on heap

        if (s_EH_useCosts)
        {
            msg.status_memo = "sort eHeap..";
            heap.sortData();


            for (int i = 0; i < heap.data.Count; i++)
            {
                t_StructListSorter.t_Entry ee = heap.data[i];
                IndsOf_eiInHeap[ee.index] = i;
            }
        }
    }

    public void contract_eHeap()
    {
        if (gm.isSet_Vneighs) gm.Vneighs_free();
        if (!gm.isSet_Vregs) gm.Vregs_get();

        if (!gm.isSet_Enodes || !gm.isSet_Efaces || !gm.isSet_Vedgs) gm.Enodes_Efaces_Vedges_get();

        if (!gm.isSet_areaNs) gm.areaNs_get();

        if (s_EH_useCosts) { if (!gm.isSet_FsKps) gm.FsKps_get(); }

        if (sT_needGrid) if (!gm.isSet_Grid1) gm.Grid1_get();


        msg.printMstatus = true;
        msg.add_mes("> __contract Edge-Heap__:\n");

        printHeapSettings();
        printTestSettings();

        initTmpData();
        setTmpLists();

        sBad_rejected_noMoreBad = 0;
        int numEdgesOnHeap_start = heap.data.Count;
        msg.add_mes(" iterate  " + numEdgesOnHeap_start.ToString("N0") + " edges (" + (sSimp_runs).ToString() + " runs) ...");
        for (simpRun = 1; simpRun < (sSimp_runs + 1); simpRun++)
        {

            if (simpRun > 1)
            {
                refreshHeap();
            }

            // Reversing puts high costs first; the inverse index must be rebuilt after every
            // reorder or updateHeap and refreshHeap will write to the wrong slot.
            if (s_EH_inverseSort) {
                msg.status_memo = "reverse sorted eHeap..";
                heap.data.Reverse();

               for (int i = 0; i < heap.data.Count; i++)
               {
                  t_StructListSorter.t_Entry ee = heap.data[i];
                  IndsOf_eiInHeap[ee.index] = i;
               }
            }


            int numEdgesOnHeapStart_run = heap.data.Count;

            for (int h = 0; h < heap.data.Count; h++)
            {
                t_StructListSorter.t_Entry h_ = heap.data[h];
                h_ei = h_.index;
                h_heapIndex = h;


                if (!Es_isCleared[h_ei])
                {
                    /*analyze/benchmark:*/
                    TestRuns[0]++;
                    if (this.sBad_eHeap) {
                        if (!edgeStillContainsBadF(h_ei)) {
                            sBad_rejected_noMoreBad++;
                            continue; }
                    }


                    if (s_EH_useCosts)
                    {
                        /*analyze:*/TestRuns[16]++;

                        double maxAllowedCost = sT_errMax;
                        if (sT_sepCostsPores)
                        {
                            for (int e = 0; e < 2; e++)
                            {
                                for (int i = 0; i < gm.vertices[gm.edges[h_ei].nodes[e]].regions.Count; i++)
                                {
                                    // Regions with id below 100000, except the boundary marker -1,
                                    // get the separate cost limit errMaxPores.
                                    if ((int)(gm.vertices[gm.edges[h_ei].nodes[e]].regions[i] / 100000) == 0
                                        && gm.vertices[gm.edges[h_ei].nodes[e]].regions[i] != -1) {
                                        maxAllowedCost = sT_errMaxPores;
                                        // e = 2 together with break leaves both loops once a match
                                        // is found.
                                        e = 2;
                                        break; }
                                }//for region index
                            }//for each end of the edge
                        }//if sepPoresCosts

                        if(heap.data[h].value > maxAllowedCost) {
                            TestRejections[16]++;
                            continue;
                        } 
                    }//if Costs

                        // Counts the vertices cleared so far, despite the name.
                        int numEdgesOnHeap_remainder = cleared_Vs.Count;
                        double perc = ((double)h / (double)numEdgesOnHeapStart_run) * 100;
                        int M = sSimp_runs;
                        int m = simpRun;
                        string status_ = "[" + m.ToString() + "/" + M.ToString() + "]    " + perc.ToString("N2") + "%  -  "
                            + numEdgesOnHeap_remainder.ToString("N0");
                            msg.status_memo = status_;

                    contractEdge(h_ei);
                }

            }//forLoop all on heap


            int removedBefore = 0;
            for (int i = 0; i < FaceRemovalCount_runs.Count; i++) { removedBefore += FaceRemovalCount_runs[i]; }
            // Faces removed in this run equal the total cleared minus the sum of the earlier runs.
            FaceRemovalCount_runs.Add(cleared_Fs.Count - removedBefore);
        }//repeat FOR-Loop simps-Times


        printSimpStats();


        // compress_GM runs before the cached areas, grid and quadrics are dropped below, so it can
        // still use them.
        compress_GM();

        gm.Fs_areaNs = null; gm.isSet_areaNs = false;
        if (gm.isSet_Grid1) { gm.grid = new t_GridData(); gm.isSet_Grid1 = false; }
        if (gm.isSet_FsKps) { gm.Fs_Kps = null; gm.isSet_FsKps = false; }



        freeHeap();
        freeTmpData();

        msg.status_memo = "";
    }



    public void printTestSettings()
    {
        string s = " -\n";
        if (s_EH_useCosts)
        {
           
            s += " errMax=" + sT_errMax.ToString("0.00e+0");
            if (sT_sepCostsPores)
            {
                s += ", errMaxPores(r0)=" + sT_errMaxPores.ToString("0.00e+0");
            }
            s += "\n";
        }

        s += " foldingNumMin=" + sT_foldingNumMin.ToString();
        s += ", fAmax=" + sT_FAmax.ToString();
        s += ", fAmin=" + sT_FAmin.ToString();

        s += "\n fQmin=" + sT_FQmin.ToString();
        s += ", lminlmedMin=" + sT_lminlmed_Min.ToString();
        s += ", lmed2Amax=" + sT_lmed2A_Max.ToString();

        s += "\n VsEsMax=" + sT_hvEsMax.ToString();
        s += ", eLmax(r4)=" + sT_eLmaxR4.ToString();
        s += ", eLmax(r3)=" + sT_eLmaxR3.ToString();
        s += ", eLfac=" + sT_eLmaxFac; 
        
        s += "\n pinch-close=" + sT_pinchCloseT;
        s += " (dThres=" + sT_dThres.ToString();
        s += ", dFac=" + sT_dFac.ToString() + ")";
        s += ", intersection=" + sT_intersectionT;

        msg.add_mes(s + "\n -\n");
    }
    public  bool edgeStillContainsBadF(int ei)
    {/*special test for eHeap: does the edge still bound a bad face?*/
        bool res = false;
        for (int i = 0; i < gm.edges[ei].faces.Count; i++) {
            int fi = gm.edges[ei].faces[i];
            if (Fs_isCleared[fi]) { continue; }

            // Cleared faces are skipped; a remaining face below either stored limit keeps the edge
            // worth contracting.
            if (gm.Fs_areaNs[fi].abs() < sBad_FAmin) { res = true; break; }
            if (Module1.di(gm.vertices[gm.faces[fi].nodes[0]].coord, 
                           gm.vertices[gm.faces[fi].nodes[1]].coord, 
                           gm.vertices[gm.faces[fi].nodes[2]].coord, 
                           gm.Fs_areaNs[fi].abs(), ref hT_eLsF) < sBad_FQmin) { res = true; break; }
        }//for each bounded face 
        return res;
    }


    /// <summary>
    /// Builds the result of merging hn2 into hn1 only in scratch objects (hv, hFaces, hEdges,
    /// hNeighs) and runs the acceptance tests in the order below; false leaves gm untouched. The
    /// cheap region tests come first, before any lists are built.
    /// </summary>
    public bool calc_tmpResultingChanges(int ei_contract)
    {
        // hn2 is merged into hn1
        h_ei    = ei_contract;
        hn1     = gm.edges[ei_contract].nodes[0];
        hn2     = gm.edges[ei_contract].nodes[1];

        // tmp vertex 1 -> new region : hv
        hv.copyFrom(gm.vertices[hn1]);
        t_Vector newpos = Es_newPs[ei_contract];


        if (! Test_V_regs(newpos)) {  return false; }
        if (! Test_pCorner()) { return false; }




        // The position is assigned only after Test_V_regs, which reads the original coordinates of
        // hn1 and hn2.
        hv.coord = Es_newPs[ei_contract];
        //avoid duplicates:

        for (int h = 0; h < gm.vertices[hn2].regions.Count; h++)
        {
            int rg = gm.vertices[hn2].regions[h];
            if (!hv.regions.Contains(rg))
            {
                hv.regions.Add(rg);
            }
        }

        for (int h = 0; h < gm.vertices[hn2].edges.Count; h++)
        {
            t_Edgeindex ei = gm.vertices[hn2].edges[h];
            if (!hv.edges.Contains(ei))
            {
                hv.edges.Add(ei);
            }
        }

        hFaceIs.Clear();
        for (int v = 0; v < hv.edges.Count; v++)
        {
            t_Edgeindex ev = hv.edges[v];
            for (int fC = 0; fC < gm.edges[ev].faces.Count; fC++)
            {
                int fi = gm.edges[ev].faces[fC];
                if (!hFaceIs.Contains(fi))
                {
                    hFaceIs.Add(fi);
                }
            }//for edges faces
        }//for v


        {
            //copy faces and alter vertex-indices:
            hFaces.Clear();
            hfaceIsToClear.Clear();
            // Walks backward so RemoveAt(f) does not shift entries not yet visited.
            for (int f = hFaceIs.Count - 1; f >= 0; f--)
            {
                int fi = hFaceIs[f];

                hF.copyFrom(gm.faces[fi]);
                // Only one node can equal hn2, since a face has distinct nodes.
                if (hF.nodes[0] == hn2) hF.nodes[0] = hn1;
                else if (hF.nodes[1] == hn2) hF.nodes[1] = hn1;
                else if (hF.nodes[2] == hn2) hF.nodes[2] = hn1;

                //remove collapsed faces:
                if (hF.nodes[0] == hF.nodes[1] || hF.nodes[0] == hF.nodes[2] || hF.nodes[1] == hF.nodes[2])
                {
                    hfaceIsToClear.Add(fi);
                    hFaceIs.RemoveAt(f);
                    continue;
                }

                //remove duplicated faces:
                bool isDuplicate = false;
                for (int f2 = 0; f2 < hFaces.Count; f2++)
                {
                    // Matches the same three nodes in any of the 6 orders, so two faces folded
                    // onto each other are treated as one.
                    if (hFaces[f2].nodes[0] == hF.nodes[0]
                     && hFaces[f2].nodes[1] == hF.nodes[1]
                     && hFaces[f2].nodes[2] == hF.nodes[2]
                     || hFaces[f2].nodes[0] == hF.nodes[0]
                     && hFaces[f2].nodes[1] == hF.nodes[2]
                     && hFaces[f2].nodes[2] == hF.nodes[1]
                     || hFaces[f2].nodes[0] == hF.nodes[1]
                     && hFaces[f2].nodes[1] == hF.nodes[0]
                     && hFaces[f2].nodes[2] == hF.nodes[2]
                     || hFaces[f2].nodes[0] == hF.nodes[1]
                     && hFaces[f2].nodes[1] == hF.nodes[2]
                     && hFaces[f2].nodes[2] == hF.nodes[0]
                     || hFaces[f2].nodes[0] == hF.nodes[2]
                     && hFaces[f2].nodes[1] == hF.nodes[0]
                     && hFaces[f2].nodes[2] == hF.nodes[1]
                     || hFaces[f2].nodes[0] == hF.nodes[2]
                     && hFaces[f2].nodes[1] == hF.nodes[1]
                     && hFaces[f2].nodes[2] == hF.nodes[0])
                    {
                        isDuplicate = true;
                        break;
                    }
                }//for finding already existing faces

                if (isDuplicate)
                {
                    hfaceIsToClear.Add(fi);
                    hFaceIs.RemoveAt(f);
                    continue;
                }

                hFaces.Add(hF);
                // hF is now held by hFaces and must not be reused.
                hF = new t_Face(); //mem
            }//for faceIs
            // Restores forward order so hFaceIs[i] matches hFaces[i].
            hFaceIs.Reverse();

            // tmp
            hFs_areaNs.Clear();
            for (int f = 0; f < hFaces.Count; f++)
            {
                setP1P2P3_hFaces(f);

                t_Vector VX = p3 - p1;
                t_Vector VZ = Module1.crossProduct(p2 - p1, VX);
                t_Vector area = VZ / 2.0d;

                hFs_areaNs.Add(area);
            }

            if (!Test_F_folding()) { return false; }
            if (!Test_F_areasMinMax()) { return false; }
            if (!Test_F_Q_minAmed()) { return false; }
        }

        hEdgeIs.Clear();
        hEdges.Clear();
        hedgeIsToClear.Clear();
        for (int h = hv.edges.Count - 1; h >= 0; h--)
        {
            t_Edgeindex eh = hv.edges[h];

            bool isCleared = true;
            // The contracted edge itself is always cleared.
            if (eh != ei_contract)
            {
                //copy edge and alter edge-node-indice
                hE.copyFrom(gm.edges[eh]);
                if (hE.nodes[0] == hn2) hE.nodes[0] = hn1;
                else if (hE.nodes[1] == hn2) hE.nodes[1] = hn1;
                isCleared = false;
                for (int Eindex = 0; Eindex < hEdges.Count; Eindex++)
                {
                    if ((hEdges[Eindex].nodes[0] == hE.nodes[0] && hEdges[Eindex].nodes[1] == hE.nodes[1])
                        || (hEdges[Eindex].nodes[0] == hE.nodes[1] && hEdges[Eindex].nodes[1] == hE.nodes[0]))
                    {
                        isCleared = true;
                        break;
                    }
                }
            }

            // contracted or duplicated edge:
            if (isCleared)
            {
                hedgeIsToClear.Add(eh);
                hv.edges.RemoveAt(h);
                continue;
            }

            //remove collapsed faces
            hE.faces.RemoveAll(x => hfaceIsToClear.Contains(x));
            for (int Findex = 0; Findex < hFaces.Count; Findex++)
            {
                if (!hE.faces.Contains(hFaceIs[Findex]) &&
                    (
                        (hFaces[Findex].nodes[0] == hE.nodes[0] && hFaces[Findex].nodes[1] == hE.nodes[1]) ||
                        (hFaces[Findex].nodes[0] == hE.nodes[1] && hFaces[Findex].nodes[1] == hE.nodes[0]) ||
                        (hFaces[Findex].nodes[1] == hE.nodes[0] && hFaces[Findex].nodes[2] == hE.nodes[1]) ||
                        (hFaces[Findex].nodes[1] == hE.nodes[1] && hFaces[Findex].nodes[2] == hE.nodes[0]) ||
                        (hFaces[Findex].nodes[2] == hE.nodes[0] && hFaces[Findex].nodes[0] == hE.nodes[1]) ||
                        (hFaces[Findex].nodes[2] == hE.nodes[1] && hFaces[Findex].nodes[0] == hE.nodes[0])
                    )
                )
                {
                    hE.faces.Add(hFaceIs[Findex]);
                }
            }//for each new face --> add it to the edge if it bounds the edge
            hEdges.Add(hE);
            // A new object each time because hE is held by hEdges.
            hE = new t_Edge(); //mem

            hEdgeIs.Add(eh);
        }//for hv.edges


        if (!Test_hv_EsMax()) { return false; }
        if (!Test_E_eLmaxR3p()) { return false; }

        if (!Test_EP()) { return false; }
        if (!Test_E_have2FsReg()) { return false; }

        hNeighs.Clear();
        hNeighIs.Clear();
        for (int h = 0; h < hEdges.Count; h++)
        {
            //build Neigh-Is:
            int i1 = hEdges[h].nodes[0];
            // The neighbour is the end of the edge that is not hn1.
            if (i1 == hn1) { i1 = hEdges[h].nodes[1]; }
            hNeighIs.Add(i1);

            //build Neigh objects:
            t_Vector n = new t_Vector(); //mem
            hNeighs.Add(new t_Vertex(n)); //mem
            hNeighs[h].copyFrom(gm.vertices[i1]);//mem

            //remove cleared edges from the neighbour's edge list
            hNeighs[h].edges.RemoveAll(x => hedgeIsToClear.Contains(x));
        }


        if (Test_E_eLmaxFac()) { return true; }
        return false;
    }//calc_tmpResChanges
    public void setP1P2P3_hFaces(int hfi)
    {

        if (hFaces[hfi].nodes[0] == hn1)
        {
            p1 = hv.coord;
        }
        else
        {
            p1 = gm.vertices[hFaces[hfi].nodes[0]].coord;
        }

        if (hFaces[hfi].nodes[1] == hn1)
        {
            p2 = hv.coord;
        }
        else
        {
            p2 = gm.vertices[hFaces[hfi].nodes[1]].coord;
        }

        if (hFaces[hfi].nodes[2] == hn1)
        {
            p3 = hv.coord;
        }
        else
        {
            p3 = gm.vertices[hFaces[hfi].nodes[2]].coord;
        }

    }//auxFun for calcResChanges


    public void printSimpStats()
    {
        double facesRemovedPercent = ((double)cleared_Fs.Count / (double)gm.faces.Count) * 100;
        string stats = "done  [-" + facesRemovedPercent.ToString("N2") + "% of faces]\n";
        if (sSimp_runs > 1) {
            stats += " faces/run:"; 
            for (int i = 0; i < FaceRemovalCount_runs.Count; i++) {
                double per = FaceRemovalCount_runs[i];
                double perce = per / (double)gm.faces.Count* 100;
                stats += " " + (i + 1).ToString() + " -" + perce.ToString("N2") + "%,";
            }
        }

        msg.add_mes(stats + "\n");



        string s = " Statistics:\n";
        s += Module1.da(TestRejections[0], 9) + " ("
            + ((double)TestRejections[0] / TestRuns[0] * 100).ToString("N3").PadLeft(7, ' ') + "%) >> accepted & contracted edges\n";
        if (sBad_eHeap) {  s += Module1.da(sBad_rejected_noMoreBad, 9) + "   rejected -> no more bad Fs(edge)\n"; }
        s += Module1.da(TestRejections[16], 9) + " (" 
            + ((double)TestRejections[16] / TestRuns[16] * 100).ToString("N3").PadLeft(7, ' ') + "%)  rejected -> Costs\n";
        s += Module1.da(TestRejections[1], 9) + " ("
            + ((double)TestRejections[1] / TestRuns[1] * 100).ToString("N3").PadLeft(7, ' ') + "%)  rejected -> Vregs\n";
        s += Module1.da(TestRejections[17], 9) + " ("
            + ((double)TestRejections[17] / TestRuns[17] * 100).ToString("N3").PadLeft(7, ' ') + "%)  rejected -> ~pinched corner\n";
        s += Module1.da(TestRejections[2], 9) + " ("
            + ((double)TestRejections[2] / TestRuns[2] * 100).ToString("N3").PadLeft(7, ' ') + "%)  rejected -> Fs folding\n";


        s += Module1.da(TestRejections[3], 9) + " ("
            + ((double)TestRejections[3] / TestRuns[3] * 100).ToString("N3").PadLeft(7, ' ') + "%)  rejected -> FA max\n";
        s += Module1.da(TestRejections[4], 9) + " ("
            + ((double)TestRejections[4] / TestRuns[4] * 100).ToString("N3").PadLeft(7, ' ') + "%)  rejected -> FA min\n";
        s += Module1.da(TestRejections[5], 9) + " ("
           + ((double)TestRejections[5] / TestRuns[5] * 100).ToString("N3").PadLeft(7, ' ') + "%)  rejected -> FQ lmin/med\n";
        s += Module1.da(TestRejections[6], 9) + " ("
            + ((double)TestRejections[6] / TestRuns[6] * 100).ToString("N3").PadLeft(7, ' ') + "%)  rejected -> FQ lmed^2/A\n";
        s += Module1.da(TestRejections[7], 9) + " ("
            + ((double)TestRejections[7] / TestRuns[7] * 100).ToString("N3").PadLeft(7, ' ') + "%)  rejected -> FQ shewchuk\n";
        s += Module1.da(TestRejections[8], 9) + " ("
            + ((double)TestRejections[8] / TestRuns[8] * 100).ToString("N3").PadLeft(7, ' ') + "%)  rejected -> Vs numEsMax\n";
        s += Module1.da(TestRejections[9], 9) + " ("
       + ((double)TestRejections[9] / TestRuns[9] * 100).ToString("N3").PadLeft(7, ' ') + "%)  rejected -> eLmax(r3+)\n";
        s += Module1.da(TestRejections[10], 9) + " ("
            + ((double)TestRejections[10] / TestRuns[10] * 100).ToString("N3").PadLeft(7, ' ') + "%)  rejected -> EP\n";
        s += Module1.da(TestRejections[11], 9) + " ("
            + ((double)TestRejections[11] / TestRuns[11] * 100).ToString("N3").PadLeft(7, ' ') + "%)  rejected -> Es have =2Fs(reg)\n";
        s += Module1.da(TestRejections[18], 9) + " ("
           + ((double)TestRejections[18] / TestRuns[18] * 100).ToString("N3").PadLeft(7, ' ') + "%)  rejected -> eL-growthFactor\n";
        s += Module1.da(TestRejections[12], 9) + " ("
            + ((double)TestRejections[12] / TestRuns[12] * 100).ToString("N3").PadLeft(7, ' ') + "%)  rejected -> Vs have >=3Es\n";
        s += Module1.da(TestRejections[13], 9) + " (" 
            + ((double)TestRejections[13] / TestRuns[13] * 100).ToString("N3").PadLeft(7, ' ') + "%)  rejected -> pinch close\n";
        s += Module1.da(TestRejections[14], 9) 
            + " (" + ((double)TestRejections[14] / TestRuns[14] * 100).ToString("N3").PadLeft(7, ' ') + "%)  rejected -> Fs intersect (h:" + TestRejections[15].ToString() + ")\n";

        msg.add_mes(s);


        s = "";

        s += "pinch-close details:\n hv->Vs: " + tPC_details[0].ToString() + ", hv->Es: " + tPC_details[2].ToString() + ", hv->Fs: " + tPC_details[1].ToString() + "\n";
        s += " hEdges->Vs: " + tPC_details[3].ToString() + ", hFaces->Vs: " + tPC_details[4].ToString() + "\n";
        s += "contraction times:\n";
        s += " tmpResChs + Tests*: " + SimpTimes[0].ToString("0.0") + " s\n";
        s += " pinch-close  Test : " + SimpTimes[1].ToString("0.0") + " s\n";
        s += " intersection Test : " + SimpTimes[2].ToString("0.0") + " s\n";
        s += " apply / update    : " + SimpTimes[3].ToString("0.0") + " s\n";


        msg.add_mesM(s);
    }


    /// <summary>
    /// Maps an index in the uncompressed list to its index once the entries in sortedClearedIs
    /// (ascending) are removed. *startInd only moves forward, so callers must query iOrig in
    /// ascending order; it saves rescanning the cleared entries already passed. Example: cleared
    /// {2,5}, iOrig 4 gives 4-1=3, iOrig 7 gives 7-2=5. Returns -1 when iOrig is itself a cleared
    /// index that the scan reaches without finding a larger entry.
    /// </summary>
    public unsafe int getCompInd(int iOrig, List<int> sortedClearedIs, int* startInd) //start index is important, because we iterate from the first to the last element
    {
        if (sortedClearedIs.Count == 0)
        {
            return iOrig;
        }

        // Past the last cleared index every cleared entry lies below iOrig, so the shift is the
        // full count and the scan is skipped.
        if (iOrig > (sortedClearedIs[sortedClearedIs.Count - 1]))
        {
            return (iOrig - sortedClearedIs.Count);
        }

        for (int h = *startInd; h < sortedClearedIs.Count; h++)
        {
            // The first cleared entry greater than iOrig means exactly h entries lie below it.
            if (iOrig < sortedClearedIs[h])
            {
                return (iOrig - h);
            }
            (*startInd)++;
        }//for each cleared-before index
        return -1;
    }



    public  bool Test_V_regs(t_Vector newpos)
    {
        TestRuns[1]++;
        int boundVInd = hn1;
        int vInd4check = hn2;

        if (gm.vertices[hn2].regions.Count != gm.vertices[hn1].regions.Count)
        {
            if (gm.vertices[hn2].regions.Count > gm.vertices[hn1].regions.Count)
            {
                boundVInd = hn2;        //--> larger RegCount
                vInd4check = hn1;
            }
            // With unequal region counts, a vertex carrying the boundary marker -1 and having more
            // regions must not be the one that keeps its regions.
            if (gm.vertices[boundVInd].regions.Contains(-1))
            {
                TestRejections[1]++;
                return false;
            }
        }
        // same region count: boundary vertices (region == -1) must keep their boundary planes
        else if (gm.vertices[boundVInd].regions.Contains(-1))
        {
            //set inds
            int edgeInd = -1;
            int faceInd = -1;
            int cornerInd = -1;

            // Exact comparisons are intended: checkRVE_Boarder writes exactly 0 or L into a
            // snapped coordinate, so equality marks a position on the box boundary. Each Ind is -1
            // (inside), 1 (at 0) or 2 (at L).
            if (newpos.x == 0.0d)    { edgeInd = 1; }
            else if (newpos.x == gm.Lx) { edgeInd = 2; }

            if (newpos.y == 0.0d)    { faceInd = 1; }
            else if (newpos.y == gm.Ly) { faceInd = 2; }

            if (newpos.z == 0.0d)    { cornerInd = 1; }
            else if (newpos.z == gm.Lz) { cornerInd = 2; }


            //boundary - treatment:
            if (cornerInd > 0 || faceInd > 0 || edgeInd > 0)
            {
                // gm.Lx * (edgeInd - 1) gives 0 for index 1 and Lx for index 2, so this checks
                // that hn1 already lies on every plane the new position lies on.
                bool v1OnBounds = (edgeInd <= 0 || Math.Abs(gm.vertices[hn1].coord.x - gm.Lx * (edgeInd - 1)) <= gm.fixRVE_tol)
                               && (faceInd <= 0 || Math.Abs(gm.vertices[hn1].coord.y - gm.Ly * (faceInd - 1)) <= gm.fixRVE_tol)
                               && (cornerInd <= 0 || Math.Abs(gm.vertices[hn1].coord.z - gm.Lz * (cornerInd - 1)) <= gm.fixRVE_tol);
                bool v2OnBounds = (edgeInd <= 0 || Math.Abs(gm.vertices[hn2].coord.x - gm.Lx * (edgeInd - 1)) <= gm.fixRVE_tol)
                               && (faceInd <= 0 || Math.Abs(gm.vertices[hn2].coord.y - gm.Ly * (faceInd - 1)) <= gm.fixRVE_tol)
                               && (cornerInd <= 0 || Math.Abs(gm.vertices[hn2].coord.z - gm.Lz * (cornerInd - 1)) <= gm.fixRVE_tol);

                // Rejects when neither end already lies on those planes, because the new point
                // would move off the interior onto the boundary.
                if (!v1OnBounds && !v2OnBounds)
                {
                    TestRejections[1]++;
                    return false;
                }
            }//if(cornerInd > 0 || faceInd > 0 || edgeInd > 0)
        }

        // Continues only if the region set of the vertex with fewer regions fits the one with more
        // (Module1.ds); otherwise the merge would alter region membership and is rejected below.
        if (Module1.ds(gm.vertices[boundVInd].regions, gm.vertices[vInd4check].regions))
        {
            // With matching region sets, an edge between two 4-region vertices is never
            // contracted, and an edge between two 3-region vertices only when it has exactly 3
            // faces.
            if ((gm.vertices[hn1].regions.Count != 4 || gm.vertices[hn2].regions.Count != 4)
                && (gm.vertices[hn1].regions.Count != 3 || gm.vertices[hn2].regions.Count != 3 || gm.edges[h_ei].faces.Count == 3)
                  )
            {
                return true;
            }
        }
        TestRejections[1]++;
        return false;
    }

    public  bool Test_V_haveMin3Es()
    {
        TestRuns[12]++;
        bool ret = true;
        //3Es minimum to build a volume
        if (hv.edges.Count < 3) { ret = false; }
        else
        {
            for (int i = 0; i < hNeighs.Count; i++)
            {
                if (hNeighs[i].edges.Count < 3) { ret = false; break; }
            }//for neighs

        }

        if (!ret) TestRejections[12]++;
        return ret;
    }


    public  bool Test_F_folding()
    {
        TestRuns[2]++;
        for (int f = 0; f < hFaces.Count; f++)
        {
            // hFaceIs[f] and hFaces[f] must stay aligned; calc_tmpResultingChanges reverses
            // hFaceIs after removing entries in a backward loop to keep them so.
            t_Vector old = gm.Fs_areaNs[hFaceIs[f]].norm();
            t_Vector new_ = hFs_areaNs[f];

            // A dot product of the unit normals below foldingNumMin means the face turns too far;
            // -1 is a full flip.
            if (Module1.dotProduct(new_.norm(), old) < sT_foldingNumMin)
            {
                TestRejections[2]++;
                return false;
            }
        }
        return true;
    }

    public  bool Test_E_have2FsReg()
    {
        TestRuns[11]++;
        for (int e = 0; e < hEdges.Count; e++)
        {
            hT_found.Clear();
            hT_count.Clear();
            for (int eF = 0; eF < hEdges[e].faces.Count; eF++)
            {
                int edgeFaceInd = hEdges[e].faces[eF];
                // Each face carries two regions, one per side, and both sides are counted.
                for (int rIeIsF = 0; rIeIsF < 2; rIeIsF++) //loop regions:
                {
                    int reg = gm.faces[edgeFaceInd].regions[rIeIsF];
                    int i = hT_found.IndexOf(reg);
                    if (i == -1)
                    {
                        hT_found.Add(reg);
                        hT_count.Add(1);
                    }
                    else
                    {
                        int count = hT_count[i] + 1;
                        hT_count[i] = count;
                    }
                }//for New Faces Regions
            }//foreach Face of Edge

            for (int c = 0; c < hT_count.Count; c++)
            {
                // Every region on each remaining edge must be bounded by exactly two of the edge's
                // faces; a count of 1 or 3 means the region surface would be open or non-manifold
                // after the contraction.
                if (hT_count[c] != 2) { TestRejections[11]++; return false; }
            }
        }//  foreach Edge
        return true;
    }

    public  bool Test_EP()
        {
            TestRuns[10]++;
            // Euler-type check: contracting one edge into a vertex must remove exactly one more
            // edge than faces (the contracted edge plus one edge per collapsed face). Example: an
            // interior edge with 2 adjacent faces must clear 2 faces and 3 edges; any other count
            // means the local topology would change.
            if (hfaceIsToClear.Count + 1 != hedgeIsToClear.Count) { TestRejections[10]++; return false; }
            return true;
        }

        public  bool Test_pCorner()
        {
        TestRuns[17]++;
        // Rejects when another edge at either end shares a face with the contracted edge and that
        // edge has more than 2 faces, since collapsing that face would pinch a multi-region
        // junction edge.
        for (int v = 0; v < gm.vertices[gm.edges[h_ei].nodes[0]].edges.Count; v++)
        {
            int e = gm.vertices[gm.edges[h_ei].nodes[0]].edges[v];
            if (e != h_ei)
            {
                for (int f = 0; f < gm.edges[e].faces.Count; f++)
                {
                    if (gm.edges[h_ei].faces.Contains(gm.edges[e].faces[f]) && gm.edges[e].faces.Count > 2)
                    { TestRejections[17]++; return false; }
                }
            }
        }


        for (int v = 0; v < gm.vertices[gm.edges[h_ei].nodes[1]].edges.Count; v++)
        {
            int e = gm.vertices[gm.edges[h_ei].nodes[1]].edges[v];
            if (e != h_ei)
            {
                for (int f = 0; f < gm.edges[e].faces.Count; f++)
                {
                    if (gm.edges[h_ei].faces.Contains(gm.edges[e].faces[f]) && gm.edges[e].faces.Count > 2)
                    { TestRejections[17]++; return false; }
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Minimum distance is l·fac, but never below thres; example l=2, fac=0.1, thres=0.5 gives 0.5.
    /// </summary>
    public  double Tpc_dMin(double l, double thres, double fac)
    {
        double dmin = l * fac;
        if (dmin < thres) dmin = thres;
        return dmin;
    }

    /// <summary>
    /// Longest edge at vertex vi that is neither cleared nor rebuilt around hv, starting from
    /// heLmax, so Test_E_eLmaxR3p must have run first.
    /// </summary>
    public  double Tpc_lVhv(int vi)
    {
        double hvLmax = heLmax;
        // find max edge-length ofEdgesAt-(new)vertex

        for (int hvE = 0; hvE < gm.vertices[vi].edges.Count; hvE++)
        {
            int ei = gm.vertices[vi].edges[hvE];
            if (!hedgeIsToClear.Contains(ei) && !hEdgeIs.Contains(ei))
            {

                t_Vector VX = gm.vertices[gm.edges[ei].nodes[0]].coord - gm.vertices[gm.edges[ei].nodes[1]].coord;
                double el = VX.abs();

                if (el > hvLmax) hvLmax = el;
            }
        }//for hv2eis
        return hvLmax;

    }//aux-funTest PinchCorner
    public  bool Test_F_areasMinMax()
    {
        hT_FsAs.Clear();
        for (int f = 0; f < hFaces.Count; f++)
        {
            double fA = hFs_areaNs[f].abs();

            TestRuns[3]++;
            if (fA > sT_FAmax)
            {
                TestRejections[3]++;
                return false;
            }

            TestRuns[4]++;
            // A face already below fAmin may stay as long as it does not shrink further, so
            // existing small faces do not block every contraction around them.
            if (fA < sT_FAmin && fA < gm.Fs_areaNs[hFaceIs[f]].abs()) //a face below fAmin may remain if it does not shrink
            {
                TestRejections[4]++;
                return false;
            }
            hT_FsAs.Add(fA); //caching
        }
        return true;
    }

    public  bool Test_F_Q_minAmed()
    {
        for (int f = 0; f < hFaces.Count; f++)
        {
            setP1P2P3_hFaces(f);

            hT_eLsF.Clear();

            hT_eLsF.Add((p2 - p1).abs());
            hT_eLsF.Add((p3 - p1).abs());
            hT_eLsF.Add((p3 - p2).abs());
            hT_eLsF.Sort(); //shortest e1st
            hT_eLsFb.Clear();

            TestRuns[5]++;
            // Every shape test below rejects only when the new face is worse than the original
            // face hFaceIs[f]; hT_eLsFb holds the original's sorted edge lengths and is filled at
            // most once per face.
            if (hT_eLsF[0] / hT_eLsF[1] < sT_lminlmed_Min)
            {
                hT_eLsFb.Add((gm.vertices[gm.faces[hFaceIs[f]].nodes[1]].coord - gm.vertices[gm.faces[hFaceIs[f]].nodes[0]].coord).abs());
                hT_eLsFb.Add((gm.vertices[gm.faces[hFaceIs[f]].nodes[2]].coord - gm.vertices[gm.faces[hFaceIs[f]].nodes[0]].coord).abs());
                hT_eLsFb.Add((gm.vertices[gm.faces[hFaceIs[f]].nodes[2]].coord - gm.vertices[gm.faces[hFaceIs[f]].nodes[1]].coord).abs());
                hT_eLsFb.Sort();
                double thisRatio = hT_eLsF[0] / hT_eLsF[1];

                // Ratio of the shortest to the middle edge; example 1:4 gives 0.25.
                if (thisRatio < (hT_eLsFb[0] / hT_eLsFb[1])) //reject only if the face gets worse
                {
                    TestRejections[5]++;
                    return false;
                }
            }

            TestRuns[6]++;
            // Middle edge squared over area grows as the triangle flattens; an equilateral
            // triangle with side 1 gives 1/0.433 ≈ 2.31.
            if (Math.Pow(hT_eLsF[1], 2.0d) / hT_FsAs[f] > sT_lmed2A_Max)
            {
                if (hT_eLsFb.Count == 0)
                {
                    hT_eLsFb.Add((gm.vertices[gm.faces[hFaceIs[f]].nodes[1]].coord - gm.vertices[gm.faces[hFaceIs[f]].nodes[0]].coord).abs());
                    hT_eLsFb.Add((gm.vertices[gm.faces[hFaceIs[f]].nodes[2]].coord - gm.vertices[gm.faces[hFaceIs[f]].nodes[0]].coord).abs());
                    hT_eLsFb.Add((gm.vertices[gm.faces[hFaceIs[f]].nodes[2]].coord - gm.vertices[gm.faces[hFaceIs[f]].nodes[1]].coord).abs());
                    hT_eLsFb.Sort();
                }
                double thisRatio_2 = Math.Pow(hT_eLsF[1], 2.0d) / hT_FsAs[f];
                if (thisRatio_2 > Math.Pow(hT_eLsFb[1], 2.0d) / gm.Fs_areaNs[hFaceIs[f]].abs())
                {
                    TestRejections[6]++;
                    return false;
                }
            }//Test 2

            TestRuns[7]++;
            // Twice the area divided by the perimeter is the inradius, so _3s__ is the inradius of
            // the new face.
            double heron = hT_FsAs[f] * 2.0d;
            double _3l__ = hT_eLsF[1] + hT_eLsF[0];
            double _3s__ = heron / (hT_eLsF[2] + _3l__);
            double _3lhhs = hT_eLsF[1] * hT_eLsF[0];
            // Quality is area divided by ((shortest + 4·inradius)·shortest·middle)^(2/3), which is
            // dimensionless because both parts scale with length squared.
            double fQ = hT_FsAs[f] / Math.Pow((hT_eLsF[0] + (4.0d) * _3s__) * _3lhhs, 2.0d / 3.0d);
            if (fQ < sT_FQmin)
            {
                if (hT_eLsFb.Count == 0)
                {
                    hT_eLsFb.Add((gm.vertices[gm.faces[hFaceIs[f]].nodes[1]].coord - gm.vertices[gm.faces[hFaceIs[f]].nodes[0]].coord).abs());
                    hT_eLsFb.Add((gm.vertices[gm.faces[hFaceIs[f]].nodes[2]].coord - gm.vertices[gm.faces[hFaceIs[f]].nodes[0]].coord).abs());
                    hT_eLsFb.Add((gm.vertices[gm.faces[hFaceIs[f]].nodes[2]].coord - gm.vertices[gm.faces[hFaceIs[f]].nodes[1]].coord).abs());
                    hT_eLsFb.Sort();
                }
                double heron_ = gm.Fs_areaNs[hFaceIs[f]].abs() * 2.0d;
                double _3l__l_ = hT_eLsFb[1] + hT_eLsFb[0];
                double _3s__s_ = heron_ / (hT_eLsFb[2] + _3l__l_);
                double _3lhhs_ = hT_eLsFb[1] * hT_eLsFb[0];
                // Computed in the same way for the original face, so only a drop in quality
                // rejects.
                if (fQ < gm.Fs_areaNs[hFaceIs[f]].abs() / Math.Pow((hT_eLsFb[0] + (4.0d) * _3s__s_) * _3lhhs_, 2.0d / 3.0d))
                {
                    TestRejections[7]++;
                    return false;
                }
            }//Test 3
        }//foreach F

        return true;
    }//Test_Is_AminMed_min


    public  bool Test_E_eLmaxR3p()
    {
        TestRuns[9]++;
        // heLmax and heLmin are stored for Test_E_eLmaxFac and Tpc_lVhv, so this test must run
        // before them.
        heLmax = 0.0d;
        // Start value above any real edge length, so the first edge sets the minimum.
        heLmin = 1.23e+99;
        hT_EsLs.Clear();
        for (int e = 0; e < hEdges.Count; e++)
        {
            int r1;
            if (hEdges[e].nodes[0] == hn1)
            {
                p1 = hv.coord;
                r1 = hv.regions.Count; 
            }
            else
            {
                p1 = gm.vertices[hEdges[e].nodes[0]].coord;
                r1 = gm.vertices[hEdges[e].nodes[0]].regions.Count;
            } 
            int r2;            
            if (hEdges[e].nodes[1] == hn1)
            {
                p2 = hv.coord;
                r2 = hv.regions.Count;
            }  
            else
            {
                p2 = gm.vertices[hEdges[e].nodes[1]].coord;
                r2 = gm.vertices[hEdges[e].nodes[1]].regions.Count;
            } 
            t_Vector VX = p2 - p1;
            double eL = VX.abs();
            if (eL > heLmax) heLmax = eL;
            if (eL < heLmin) heLmin = eL;
            hT_EsLs.Add(eL);
            // Edges between two vertices with exactly 2 regions are exempt; any other edge is
            // capped at eLmaxR3, and one touching a 4-region vertex also at eLmaxR4.
            if (!(r1 == 2 && r2 == 2) && ((eL > sT_eLmaxR3) || ((r1 == 4 || r2 == 4) && eL > sT_eLmaxR4))) { TestRejections[9]++; return false; }
        }
        return true;
    }

    public  bool Test_E_eLmaxFac()
    {
        TestRuns[18]++;
        for (int e = 0; e < hEdges.Count; e++)
        {
            double eMin = heLmin;
            for (int i = 0; i < hNeighs[e].edges.Count; i++)
            {
                int ei = hNeighs[e].edges[i];
                // Edges already around hv are left out; their new lengths are covered through
                // heLmin.
                if (!hEdgeIs.Contains(ei))
                {
                    double eL = (gm.vertices[gm.edges[ei].nodes[0]].coord - gm.vertices[gm.edges[ei].nodes[1]].coord).abs();
                    if (eL < eMin) eMin = eL;
                }
            }
            // hNeighs[e] belongs to hEdges[e] because both lists are built in the same order.
            // Example: eLmaxFac 3 with the shortest nearby edge 0.5 allows new edges up to 1.5.
            if (hT_EsLs[e] > sT_eLmaxFac * eMin) {
                TestRejections[18]++;
                return false;
            }
        }
        return true;
    }

    public  bool Test_hv_EsMax()
    {
        TestRuns[8]++;
        if (hv.edges.Count > sT_hvEsMax)  {TestRejections[8]++; return false;}
      
        return true;
    }

    /// <summary>
    /// New point of edge n1-n2: with costs h_Q (getQ_ofEsV1V2) and its point of least error, else
    /// the focal point, i.e. the end with more regions or the midpoint (Q singular -> TestRuns[15],
    /// no costs, FP options); fixR4p keeps a corner (r4+) in place. Always through checkRVE_Boarder.
    /// </summary>
    public t_Vector getOptNewPos_checkRVE(int n1, int n2)
    {
        int r1 = gm.vertices[n1].regions.Count;
        int r2 = gm.vertices[n2].regions.Count;

        // focal point:
        t_Vector newP;
        if (r1 > r2) newP = gm.vertices[n1].coord;
        else if (r2 > r1) newP = gm.vertices[n2].coord;
        else newP = (gm.vertices[n1].coord + gm.vertices[n2].coord) * 0.5d;

        if (s_EH_useCosts) h_Q = getQ_ofEsV1V2(n1, n2);

        // corner stays (two corners: n1 stays):
        if (s_EH_fixR4p && (r1 >= 4 || r2 >= 4))
        {
            if (r1 == r2) newP = gm.vertices[n1].coord;
            return checkRVE_Boarder(newP, n1, n2);
        }
        if (!s_EH_useCosts) return checkRVE_Boarder(newP, n1, n2);

        bool useFP = (s_EH_FPr3p && r1 >= 3 && r2 >= 3)
                  || (s_EH_FPr2 && r1 == 2 && r2 == 2 && (!s_EH_FPr2flat || Fs_areFlat(hQ12faces, s_EH_FPr2flatTol)));
        if (useFP && s_EH_r0cost)
        {
            // no FP at null regions (not -1):
            for (int e = 0; e < 2; e++)
            {
                List<int> regs = gm.vertices[e == 0 ? n1 : n2].regions;
                for (int i = 0; i < regs.Count; i++)
                {
                    if (regs[i] / 100000 == 0 && regs[i] != -1) { useFP = false; break; }
                }
            }
        }

        if (!useFP)
        {
            t_Vector minP = newP;
            if (h_Q.minPoint(ref minP)) { newP = minP; }
            else { TestRuns[15]++; }
        }
        return checkRVE_Boarder(newP, n1, n2);
    }
    /// <summary>
    /// true when the unit normals of the faces lie within tol of each other (either side).
    /// </summary>
    private bool Fs_areFlat(List<int> fis, double tol)
    {
        for (int i = 0; i < fis.Count; i++)
        {
            t_Vector ni = gm.Fs_areaNs[fis[i]].norm();
            for (int j = i + 1; j < fis.Count; j++)
            {
                t_Vector nj = gm.Fs_areaNs[fis[j]].norm();
                if (Module1.dotProduct(ni, nj) < 0.0d) nj = nj * -1.0d;
                if ((ni - nj).abs() > tol) return false;
            }
        }
        return true;
    }


    /// <summary>
    /// Contracts edge ei (hn2 into hn1 at Es_newPs[ei]) when calc_tmpResultingChanges,
    /// Test_V_haveMin3Es and, if set, the pinch-close and intersection tests pass; then gm, the
    /// cleared flags, the grid and the heap are updated. A rejection leaves gm untouched.
    /// </summary>
    public void contractEdge(int ei)
    {
        msg.performance.getTime_ms(1, true);
        bool ok = calc_tmpResultingChanges(ei);
        if (ok) ok = Test_V_haveMin3Es();
        SimpTimes[0] += msg.performance.getTime_ms(1, true) / 1000.0d;
        if (!ok) return;

        if (sT_pinchCloseT)
        {
            ok = Test_pinchClose();
            SimpTimes[1] += msg.performance.getTime_ms(1, true) / 1000.0d;
            if (!ok) return;
        }
        if (sT_intersectionT)
        {
            ok = Test_Fs_intersect();
            SimpTimes[2] += msg.performance.getTime_ms(1, true) / 1000.0d;
            if (!ok) return;
        }

        //apply:
        if (gm.isSet_Grid1)
        {
            gm.grid.removeVertex(hn1, gm.vertices[hn1].coord);
            gm.grid.removeVertex(hn2, gm.vertices[hn2].coord);
            gm.grid.addVertex(hn1, hv.coord);
        }
        gm.vertices[hn1].copyFrom(hv);

        for (int f = 0; f < hFaces.Count; f++)
        {
            int fi = hFaceIs[f];
            gm.faces[fi].copyFrom(hFaces[f]);
            gm.Fs_areaNs[fi] = hFs_areaNs[f];
            setP1P2P3_hFaces(f);
            if (s_EH_useCosts) gm.Fs_Kps[fi] = Module1.dn(p1, p2, p3, hFs_areaNs[f].norm());
            if (gm.isSet_Grid1)
            {
                gm.grid.addFace(fi, t_GridData.bbMin(p1, p2, p3), t_GridData.bbMax(p1, p2, p3));
            }
        }
        for (int e = 0; e < hEdges.Count; e++) { gm.edges[hEdgeIs[e]].copyFrom(hEdges[e]); }
        for (int n = 0; n < hNeighs.Count; n++) { gm.vertices[hNeighIs[n]].copyFrom(hNeighs[n]); }

        Vs_isCleared[hn2] = true;
        cleared_Vs.Add(hn2);
        for (int f = 0; f < hfaceIsToClear.Count; f++)
        {
            int fi = hfaceIsToClear[f];
            Fs_isCleared[fi] = true;
            cleared_Fs.Add(fi);
            // off the edges that still list it (e.g. the far edge of a duplicated face):
            for (int k = 0; k < 3; k++)
            {
                int n = gm.faces[fi].nodes[k];
                if (n == hn2) n = hn1;
                for (int e = 0; e < gm.vertices[n].edges.Count; e++) { gm.edges[gm.vertices[n].edges[e]].faces.Remove(fi); }
            }
        }
        for (int e = 0; e < hedgeIsToClear.Count; e++) { Es_isCleared[hedgeIsToClear[e]] = true; }

        /*analyze:*/TestRejections[0]++;
        updateHeap();
        SimpTimes[3] += msg.performance.getTime_ms(1, true) / 1000.0d;
    }

    /// <summary>
    /// Pinch-close: no vertex outside the patch (hv, hn2, the neighbours) comes nearer to hv, to a
    /// new edge or to a new face than Tpc_dMin(Tpc_lVhv(v)), and no face or edge without a patch
    /// vertex nearer to hv than that of its nodes. Candidates come from the grid cells within the
    /// smallest such distance (from heLmax) of the patch. Counts tPC_details.
    /// </summary>
    private bool Test_pinchClose()
    {
        TestRuns[13]++;
        double dR = Tpc_dMin(heLmax, sT_dThres, sT_dFac);
        t_Vector d = new t_Vector(dR, dR, dR);
        t_Vector lo = hv.coord, hi = hv.coord;
        for (int n = 0; n < hNeighIs.Count; n++)
        {
            t_Vector c = gm.vertices[hNeighIs[n]].coord;
            lo = new t_Vector(Math.Min(lo.x, c.x), Math.Min(lo.y, c.y), Math.Min(lo.z, c.z));
            hi = new t_Vector(Math.Max(hi.x, c.x), Math.Max(hi.y, c.y), Math.Max(hi.z, c.z));
        }

        List<int> nearVs = gm.grid.near(gm.grid.Vs, lo - d, hi + d);
        for (int i = 0; i < nearVs.Count; i++)
        {
            int vi = nearVs[i];
            if (Vs_isCleared[vi] || vi == hn1 || vi == hn2 || hNeighIs.Contains(vi)) continue;
            t_Vector v = gm.vertices[vi].coord;
            double dMin = Tpc_dMin(Tpc_lVhv(vi), sT_dThres, sT_dFac);

            if ((v - hv.coord).abs() < dMin) { tPC_details[0]++; TestRejections[13]++; return false; }
            for (int e = 0; e < hNeighIs.Count; e++)
            {
                if (dist_PE(v, hv.coord, gm.vertices[hNeighIs[e]].coord) < dMin) { tPC_details[3]++; TestRejections[13]++; return false; }
            }
            for (int f = 0; f < hFaces.Count; f++)
            {
                setP1P2P3_hFaces(f);
                if (dist_PF(v, p1, p2, p3) < dMin) { tPC_details[4]++; TestRejections[13]++; return false; }
            }
        }

        List<int> nearFs = gm.grid.near(gm.grid.Fs, hv.coord - d, hv.coord + d);
        for (int i = 0; i < nearFs.Count; i++)
        {
            int fi = nearFs[i];
            if (Fs_isCleared[fi]) continue;
            List<int> fn = gm.faces[fi].nodes;
            bool[] inPatch = new bool[3];
            bool touches = false;
            for (int k = 0; k < 3; k++)
            {
                inPatch[k] = (fn[k] == hn1 || fn[k] == hn2 || hNeighIs.Contains(fn[k]));
                if (inPatch[k]) touches = true;
            }
            if (!touches)
            {
                double l = Math.Max(Tpc_lVhv(fn[0]), Math.Max(Tpc_lVhv(fn[1]), Tpc_lVhv(fn[2])));
                if (dist_PF(hv.coord, gm.vertices[fn[0]].coord, gm.vertices[fn[1]].coord, gm.vertices[fn[2]].coord) < Tpc_dMin(l, sT_dThres, sT_dFac))
                { tPC_details[1]++; TestRejections[13]++; return false; }
                continue;
            }
            // a face at the patch: its sides without a patch vertex
            for (int k = 0; k < 3; k++)
            {
                int a = fn[k], b = fn[(k + 1) % 3];
                if (inPatch[k] || inPatch[(k + 1) % 3]) continue;
                double l = Math.Max(Tpc_lVhv(a), Tpc_lVhv(b));
                if (dist_PE(hv.coord, gm.vertices[a].coord, gm.vertices[b].coord) < Tpc_dMin(l, sT_dThres, sT_dFac))
                { tPC_details[2]++; TestRejections[13]++; return false; }
            }
        }
        return true;
    }

    /// <summary>
    /// No new face may cut a face (not cleared, not around hv) that it shares no vertex with.
    /// </summary>
    private bool Test_Fs_intersect()
    {
        TestRuns[14]++;
        for (int f = 0; f < hFaces.Count; f++)
        {
            setP1P2P3_hFaces(f);
            List<int> nearFs = gm.grid.near(gm.grid.Fs, t_GridData.bbMin(p1, p2, p3), t_GridData.bbMax(p1, p2, p3));
            for (int i = 0; i < nearFs.Count; i++)
            {
                int fi = nearFs[i];
                if (Fs_isCleared[fi] || hFaceIs.Contains(fi) || hfaceIsToClear.Contains(fi)) continue;
                List<int> fn = gm.faces[fi].nodes;
                if (hFaces[f].nodes.Contains(fn[0]) || hFaces[f].nodes.Contains(fn[1]) || hFaces[f].nodes.Contains(fn[2])) continue;
                if (t_GMesh.Fs_intersect(p1, p2, p3, gm.vertices[fn[0]].coord, gm.vertices[fn[1]].coord, gm.vertices[fn[2]].coord))
                {
                    TestRejections[14]++;
                    return false;
                }
            }
        }
        return true;
    }

    // distance point - segment a-b
    private double dist_PE(t_Vector p, t_Vector a, t_Vector b)
    {
        t_Vector ab = b - a;
        double ll = Module1.dotProduct(ab, ab);
        double t = 0.0d;
        if (ll > 0.0d) t = Module1.dotProduct(p - a, ab) / ll;
        if (t < 0.0d) t = 0.0d;
        if (t > 1.0d) t = 1.0d;
        return (p - (a + ab * t)).abs();
    }

    // distance point - triangle a,b,c: to the plane where the foot lies inside, else to the sides
    private double dist_PF(t_Vector p, t_Vector a, t_Vector b, t_Vector c)
    {
        t_Vector n = Module1.crossProduct(b - a, c - a);
        double nn = Module1.dotProduct(n, n);
        if (nn > 0.0d)
        {
            double t = Module1.dotProduct(p - a, n) / nn;
            t_Vector q = p - n * t;
            if (Module1.dotProduct(Module1.crossProduct(b - a, q - a), n) >= 0.0d
             && Module1.dotProduct(Module1.crossProduct(c - b, q - b), n) >= 0.0d
             && Module1.dotProduct(Module1.crossProduct(a - c, q - c), n) >= 0.0d)
            {
                return Math.Abs(t) * Math.Sqrt(nn);
            }
        }
        return Math.Min(dist_PE(p, a, b), Math.Min(dist_PE(p, b, c), dist_PE(p, c, a)));
    }


    /// <summary>
    /// Drops the cleared vertices and faces (getCompInd over the sorted cleared lists), renumbers
    /// the faces' nodes and rebuilds the edges, so gm is compact and its flags hold.
    /// </summary>
    public unsafe void compress_GM()
    {
        msg.status_memo = "compress GM..";
        cleared_Vs.Sort();
        cleared_Fs.Sort();

        int[] newVi = new int[gm.vertices.Count];
        int startV = 0;
        for (int vi = 0; vi < gm.vertices.Count; vi++)
        {
            if (Vs_isCleared[vi]) continue;
            newVi[vi] = getCompInd(vi, cleared_Vs, &startV);
            gm.vertices[newVi[vi]] = gm.vertices[vi];
        }
        gm.vertices.RemoveRange(gm.vertices.Count - cleared_Vs.Count, cleared_Vs.Count);

        int startF = 0;
        for (int fi = 0; fi < gm.faces.Count; fi++)
        {
            if (Fs_isCleared[fi]) continue;
            t_Face f = gm.faces[fi];
            for (int k = 0; k < 3; k++) { f.nodes[k] = newVi[f.nodes[k]]; }
            gm.faces[getCompInd(fi, cleared_Fs, &startF)] = f;
        }
        gm.faces.RemoveRange(gm.faces.Count - cleared_Fs.Count, cleared_Fs.Count);

        // edge indices are void now:
        gm.Enodes_Efaces_Vedges_get();

        msg.add_mesM("compress GM: -" + cleared_Vs.Count.ToString("N0") + " vertices, -" + cleared_Fs.Count.ToString("N0") + " faces\n");
        msg.status_memo = "";
    }

} /* END-class */
