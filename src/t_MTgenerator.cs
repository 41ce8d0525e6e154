/*
 * Turns a labelled voxel grid into a triangle mesh of the boundaries between material labels,
 * using a multi-material marching-tetrahedra scheme. setHandles binds the voxel source and the
 * target mesh and sizes the work arrays. scanGrid then walks every cube of a grid padded by one
 * virtual layer of label -1. Each cube is split into six tetrahedra in scanVoxel, and
 * scanTetrahedra emits triangles tagged with the two labels they separate. Shared vertices are
 * found again through the remember lists, which hold vertex indices per (y, z) cell for the
 * current and previous x slab, so the scan must run in increasing x. freeHandles drops the
 * references at the end, so setHandles is needed before each scan.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

internal partial class t_MTgenerator
{
	public t_Messager msg;

	public t_VOX vox;

	public t_GMesh gm;

	/// <summary>
	/// Sizes of the padded grid, with one extra cell on each side: MT_Nx = Nx + 2, and padded
	/// indices 0 and MT_Nx - 1 lie outside the voxel data.
	/// </summary>
	public int MT_Nx;

	public int MT_Ny;

	public int MT_Nz;

	/// <summary>
	/// Tally of tetrahedra by case: index 0 for one label, 1 for three against one, 2 for two
	/// pairs, 3 for one pair plus two other labels, 4 for four different labels.
	/// </summary>
	public int[] MT_caseCount;

	/// <summary>
	/// These are scanGrid's loop counters, kept as fields because MT_setNodeIndex reads them to
	/// choose which remember cells to search.
	/// </summary>
	public int ix;

	public int jy;

	public int kz;

	/// <summary>
	/// Indexed [y, z, slab]; each list holds indices into gm.vertices of the vertices created while
	/// scanning that cell.
	/// </summary>
	public List<int>[,,] remember;

	/// <summary>
	/// Slab (0 or 1) of remember being filled for the current x; lastIndex names the slab of the
	/// previous x.
	/// </summary>
	public int actualIndex;

	public int lastIndex;

	public bool adjustEdges;

	public bool fairRVE;

	public t_MTgenerator(ref t_Messager _msg)
	{
		msg = _msg;
	}

	public void setHandles(ref t_VOX _vox, ref t_GMesh _gm)
	{
		vox = _vox;
		gm = _gm;
		MT_Nx = vox.Nx + 2;
		MT_Ny = vox.Ny + 2;
		MT_Nz = vox.Nz + 2;
		// Sized Ny + 1 by Nz + 1 because jy and kz run from 0 to Ny and 0 to Nz in scanGrid.
		remember = new List<int>[vox.Ny + 1, vox.Nz + 1, 2];
		MT_caseCount = new int[5];
		// Starts at 1 so the first flip in scanGrid selects slab 0.
		actualIndex = 1;
	}

	public void freeHandles()
	{
		vox = null;
		gm = null;
		remember = null;
		MT_caseCount = null;
	}

	public void scanGrid()
	{
		msg.add_mes("> scan Grid ...");
		msg.add_mesM("> virtually add outer '-1'-layer.\n> apply multiple-material Marching-Tetrahedra Algorithm.\n");
		// The mesh is named after the voxel file without its extension.
		gm.filename = System.IO.Path.ChangeExtension(vox.filename, null);
		gm.Lx = vox.Lx;
		gm.Ly = vox.Ly;
		gm.Lz = vox.Lz;
		// A cube spans padded indices ix to ix + 1, so the loops stop one short of the padded
		// size. For example, Nx = 3 gives MT_Nx = 5 and ix = 0..3: four cubes, two of them
		// touching the virtual layer.
		for (ix = 0; ix < MT_Nx - 1; ix++)
		{
			msg.status_memo = ix + "/" + vox.Nx;
			// Swaps the two slabs, so the one just filled becomes lastIndex and the older one is
			// cleared for reuse.
			actualIndex = 1 - actualIndex;
			lastIndex = 1 - actualIndex;
			initRem(actualIndex);
			for (jy = 0; jy < MT_Ny - 1; jy++)
			{
				for (kz = 0; kz < MT_Nz - 1; kz++)
				{
					scanVoxel(ix, jy, kz);
				}
			}
		}
		// Drops the lists' spare capacity now that no more vertices or faces are added.
		gm.vertices.Capacity = gm.vertices.Count;
		gm.faces.Capacity = gm.faces.Count;
		if (adjustEdges)
		{
			gm.adjustMTedges(vox.l);
		}
		if (fairRVE)
		{
			msg.add_mesM("> get Vs->regions.\n");
			gm.Vregs_get();
			gm.fairRVE_MT(vox.l);
		}
		remember = null;
		msg.add_mes("done\n");
		msg.status_memo = "";
		msg.add_mes(" cases: ");
		// Prints entries such as "1x40", meaning 40 tetrahedra fell in case 1.
		for (int caseIndex = 0; caseIndex < MT_caseCount.Length; caseIndex++)
		{
			msg.add_mes(caseIndex + "x" + MT_caseCount[caseIndex] + "  ");
		}
		msg.add_mes("\n");
		msg.add_mes(" adjust_Edges: " + adjustEdges.ToString() + ", fair_RVE-B.: " + fairRVE.ToString() + "\n");
		if (gm.autoReconstruct)
		{
			gm.reconstructGM();
		}
		freeHandles();
	}

	public int GridValue(int i, int j, int k)
	{
		// Any index on the padded border reads -1, so material touching the edge of the voxel
		// block still gets a closing surface against the outside label.
		if (i != 0 && i != MT_Nx - 1 && j != 0 && j != MT_Ny - 1 && k != 0 && k != MT_Nz - 1)
		{
			return vox.data[i - 1, j - 1, k - 1];
		}
		return -1;
	}

	public t_Vector getGridCoordinates(int i, int j, int k)
	{
		t_Vector v = new t_Vector();
		// Maps a padded index to the centre of its voxel. With l = 0.1, index 1 gives 0.05 (the
		// first voxel centre) and index 0 gives -0.05 in the virtual layer.
		v.x = i - 0.5;
		v.y = j - 0.5;
		v.z = k - 0.5;
		return v.op_Multiply(vox.l);
	}

	public void scanVoxel(int i, int j, int k)
	{
		t_Vector cornerL = getGridCoordinates(i + 1, j, k + 1);
		t_Vector cornerK = getGridCoordinates(i + 1, j, k);
		t_Vector cornerJ = getGridCoordinates(i + 1, j + 1, k + 1);
		t_Vector cornerI = getGridCoordinates(i, j, k);
		scanTetrahedra(GridValue(i, j, k), GridValue(i + 1, j + 1, k + 1), GridValue(i + 1, j, k), GridValue(i + 1, j, k + 1), cornerI, cornerJ, cornerK, cornerL);

		cornerL = getGridCoordinates(i + 1, j + 1, k);
		cornerK = getGridCoordinates(i + 1, j, k);
		cornerJ = getGridCoordinates(i + 1, j + 1, k + 1);
		cornerI = getGridCoordinates(i, j, k);
		scanTetrahedra(GridValue(i, j, k), GridValue(i + 1, j + 1, k + 1), GridValue(i + 1, j, k), GridValue(i + 1, j + 1, k), cornerI, cornerJ, cornerK, cornerL);

		cornerL = getGridCoordinates(i, j + 1, k);
		cornerK = getGridCoordinates(i + 1, j + 1, k);
		cornerJ = getGridCoordinates(i + 1, j + 1, k + 1);
		cornerI = getGridCoordinates(i, j, k);
		scanTetrahedra(GridValue(i, j, k), GridValue(i + 1, j + 1, k + 1), GridValue(i + 1, j + 1, k), GridValue(i, j + 1, k), cornerI, cornerJ, cornerK, cornerL);

		cornerL = getGridCoordinates(i + 1, j, k + 1);
		cornerK = getGridCoordinates(i, j, k + 1);
		cornerJ = getGridCoordinates(i + 1, j + 1, k + 1);
		cornerI = getGridCoordinates(i, j, k);
		scanTetrahedra(GridValue(i, j, k), GridValue(i + 1, j + 1, k + 1), GridValue(i, j, k + 1), GridValue(i + 1, j, k + 1), cornerI, cornerJ, cornerK, cornerL);

		cornerL = getGridCoordinates(i, j + 1, k + 1);
		cornerK = getGridCoordinates(i, j, k + 1);
		cornerJ = getGridCoordinates(i + 1, j + 1, k + 1);
		cornerI = getGridCoordinates(i, j, k);
		scanTetrahedra(GridValue(i, j, k), GridValue(i + 1, j + 1, k + 1), GridValue(i, j, k + 1), GridValue(i, j + 1, k + 1), cornerI, cornerJ, cornerK, cornerL);

		cornerL = getGridCoordinates(i, j + 1, k + 1);
		cornerK = getGridCoordinates(i, j + 1, k);
		cornerJ = getGridCoordinates(i + 1, j + 1, k + 1);
		cornerI = getGridCoordinates(i, j, k);
		scanTetrahedra(GridValue(i, j, k), GridValue(i + 1, j + 1, k + 1), GridValue(i, j + 1, k), GridValue(i, j + 1, k + 1), cornerI, cornerJ, cornerK, cornerL);
	}

	public void scanTetrahedra(int Vi, int Vj, int Vk, int Vl, t_Vector pi, t_Vector pj, t_Vector pk, t_Vector pl)
	{
		// Candidate vertex positions: six edge midpoints, four face centroids and the tetrahedron
		// centre. Only the ones a case passes on become mesh vertices.
		t_Vector eIJ = pi.op_Addition(pj).op_Multiply(0.5);
		t_Vector eIK = pi.op_Addition(pk).op_Multiply(0.5);
		t_Vector eIL = pi.op_Addition(pl).op_Multiply(0.5);
		t_Vector eJK = pj.op_Addition(pk).op_Multiply(0.5);
		t_Vector eJL = pj.op_Addition(pl).op_Multiply(0.5);
		t_Vector eKL = pk.op_Addition(pl).op_Multiply(0.5);
		t_Vector fIJK = eIJ.op_Addition(eIK).op_Addition(eJK).op_Multiply(0.3333333333333333);
		t_Vector fIJL = eIJ.op_Addition(eIL).op_Addition(eJL).op_Multiply(0.3333333333333333);
		t_Vector fIKL = eIK.op_Addition(eIL).op_Addition(eKL).op_Multiply(0.3333333333333333);
		t_Vector fJKL = eJK.op_Addition(eJL).op_Addition(eKL).op_Multiply(0.3333333333333333);
		t_Vector center = fIJK.op_Addition(fIJL).op_Addition(fIKL).op_Addition(fJKL).op_Multiply(0.25);
		// Cases are told apart by which corner labels are equal. For example, Vi = Vj = Vk = 2 and
		// Vl = 5 gives one triangle through the midpoints of the three edges at L, tagged 2 and 5.
		if (Vi == Vj)
		{
			if (Vi == Vk)
			{
				if (Vi == Vl)
				{
					MT_caseCount[0]++;
					return;
				}
				gm.addFace(MT_setNodeIndex(eIL), MT_setNodeIndex(eJL), MT_setNodeIndex(eKL), Vi, Vl);
				MT_caseCount[1]++;
				return;
			}
			if (Vi == Vl)
			{
				gm.addFace(MT_setNodeIndex(eIK), MT_setNodeIndex(eJK), MT_setNodeIndex(eKL), Vi, Vk);
				MT_caseCount[1]++;
				return;
			}
		}
		else if (Vi == Vl && Vi == Vk)
		{
			gm.addFace(MT_setNodeIndex(eIJ), MT_setNodeIndex(eJK), MT_setNodeIndex(eJL), Vi, Vj);
			MT_caseCount[1]++;
			return;
		}
		if (Vl == Vj && Vj == Vk)
		{
			gm.addFace(MT_setNodeIndex(eIJ), MT_setNodeIndex(eIK), MT_setNodeIndex(eIL), Vj, Vi);
			MT_caseCount[1]++;
		}
		else if (Vi == Vj && Vk == Vl)
		{
			gm.addFace(MT_setNodeIndex(eIK), MT_setNodeIndex(eIL), MT_setNodeIndex(eJK), Vi, Vk);
			gm.addFace(MT_setNodeIndex(eIL), MT_setNodeIndex(eJL), MT_setNodeIndex(eJK), Vi, Vk);
			MT_caseCount[2]++;
		}
		else if (Vi == Vk && Vj == Vl)
		{
			gm.addFace(MT_setNodeIndex(eIJ), MT_setNodeIndex(eIL), MT_setNodeIndex(eJK), Vi, Vj);
			gm.addFace(MT_setNodeIndex(eIL), MT_setNodeIndex(eJK), MT_setNodeIndex(eKL), Vi, Vj);
			MT_caseCount[2]++;
		}
		else if (Vi == Vl && Vj == Vk)
		{
			gm.addFace(MT_setNodeIndex(eIJ), MT_setNodeIndex(eIK), MT_setNodeIndex(eJL), Vi, Vj);
			gm.addFace(MT_setNodeIndex(eIK), MT_setNodeIndex(eJL), MT_setNodeIndex(eKL), Vi, Vj);
			MT_caseCount[2]++;
		}
		else if (Vi == Vj)
		{
			gm.addFace(MT_setNodeIndex(eKL), MT_setNodeIndex(fIKL), MT_setNodeIndex(fJKL), Vk, Vl);
			gm.addFace(MT_setNodeIndex(eIK), MT_setNodeIndex(fIKL), MT_setNodeIndex(fJKL), Vi, Vk);
			gm.addFace(MT_setNodeIndex(eJK), MT_setNodeIndex(eIK), MT_setNodeIndex(fJKL), Vi, Vk);
			gm.addFace(MT_setNodeIndex(eIL), MT_setNodeIndex(eJL), MT_setNodeIndex(fJKL), Vi, Vl);
			gm.addFace(MT_setNodeIndex(eIL), MT_setNodeIndex(fJKL), MT_setNodeIndex(fIKL), Vi, Vl);
			MT_caseCount[3]++;
		}
		else if (Vi == Vk)
		{
			gm.addFace(MT_setNodeIndex(eJL), MT_setNodeIndex(fIJL), MT_setNodeIndex(fJKL), Vj, Vl);
			gm.addFace(MT_setNodeIndex(fIJL), MT_setNodeIndex(fJKL), MT_setNodeIndex(eIL), Vi, Vl);
			gm.addFace(MT_setNodeIndex(fIJL), MT_setNodeIndex(fJKL), MT_setNodeIndex(eIJ), Vi, Vj);
			gm.addFace(MT_setNodeIndex(eIJ), MT_setNodeIndex(eJK), MT_setNodeIndex(fJKL), Vi, Vj);
			gm.addFace(MT_setNodeIndex(eIL), MT_setNodeIndex(eKL), MT_setNodeIndex(fJKL), Vi, Vl);
			MT_caseCount[3]++;
		}
		else if (Vi == Vl)
		{
			gm.addFace(MT_setNodeIndex(fIJK), MT_setNodeIndex(fJKL), MT_setNodeIndex(eJK), Vj, Vk);
			gm.addFace(MT_setNodeIndex(fIJK), MT_setNodeIndex(fJKL), MT_setNodeIndex(eIJ), Vi, Vj);
			gm.addFace(MT_setNodeIndex(fIJK), MT_setNodeIndex(fJKL), MT_setNodeIndex(eIK), Vi, Vk);
			gm.addFace(MT_setNodeIndex(eIJ), MT_setNodeIndex(eJL), MT_setNodeIndex(fJKL), Vi, Vj);
			gm.addFace(MT_setNodeIndex(eIK), MT_setNodeIndex(eKL), MT_setNodeIndex(fJKL), Vi, Vk);
			MT_caseCount[3]++;
		}
		else if (Vj == Vk)
		{
			gm.addFace(MT_setNodeIndex(fIJL), MT_setNodeIndex(fIKL), MT_setNodeIndex(eIL), Vi, Vl);
			gm.addFace(MT_setNodeIndex(fIJL), MT_setNodeIndex(fIKL), MT_setNodeIndex(eIJ), Vi, Vj);
			gm.addFace(MT_setNodeIndex(fIJL), MT_setNodeIndex(fIKL), MT_setNodeIndex(eJL), Vj, Vl);
			MT_addTriangle(eIJ, eIK, fIKL, Vi, Vj);
			MT_addTriangle(eJL, eKL, fIKL, Vj, Vl);
			MT_caseCount[3]++;
		}
		else if (Vj == Vl)
		{
			MT_addTriangle(fIJK, fIKL, eIK, Vi, Vk);
			MT_addTriangle(fIJK, fIKL, eIJ, Vi, Vj);
			MT_addTriangle(fIJK, fIKL, eJK, Vj, Vk);
			MT_addTriangle(eIJ, eIL, fIKL, Vi, Vj);
			MT_addTriangle(eJK, eKL, fIKL, Vj, Vk);
			MT_caseCount[3]++;
		}
		else if (Vk == Vl)
		{
			MT_addTriangle(fIJK, fIJL, eIJ, Vi, Vj);
			MT_addTriangle(fIJK, fIJL, eIK, Vi, Vk);
			MT_addTriangle(fIJK, fIJL, eJK, Vj, Vk);
			MT_addTriangle(eIK, eIL, fIJL, Vi, Vk);
			MT_addTriangle(eJK, eJL, fIJL, Vj, Vk);
			MT_caseCount[3]++;
		}
		else
		{
			MT_addTriangle(eIJ, fIJK, center, Vi, Vj);
			MT_addTriangle(eIJ, fIJL, center, Vi, Vj);
			MT_addTriangle(eJK, fIJK, center, Vj, Vk);
			MT_addTriangle(eJK, fJKL, center, Vj, Vk);
			MT_addTriangle(eIK, fIJK, center, Vi, Vk);
			MT_addTriangle(eIK, fIKL, center, Vi, Vk);
			MT_addTriangle(eJL, fJKL, center, Vj, Vl);
			MT_addTriangle(eJL, fIJL, center, Vj, Vl);
			MT_addTriangle(eIL, fIJL, center, Vi, Vl);
			MT_addTriangle(eIL, fIKL, center, Vi, Vl);
			MT_addTriangle(eKL, fIKL, center, Vk, Vl);
			MT_addTriangle(eKL, fJKL, center, Vk, Vl);
			MT_caseCount[4]++;
		}
	}

	/// <summary>
	/// Resolves each point to a shared vertex index before adding the face, as the inline addFace
	/// calls do.
	/// </summary>
	public void MT_addTriangle(t_Vector p1, t_Vector p2, t_Vector p3, int r1, int r2)
	{
		int point = MT_setNodeIndex(p1);
		int point2 = MT_setNodeIndex(p2);
		int point3 = MT_setNodeIndex(p3);
		gm.addFace(point, point2, point3, r1, r2);
	}

	public int MT_setNodeIndex(t_Vector p)
	{
		// Searches the current cell first, then neighbouring cells of the previous slab, then
		// already scanned neighbours in this slab. A point on a shared cube face or edge was
		// created in one of these.
		int index = hasPointVox(p, jy, kz, actualIndex);
		if (index != -1)
		{
			return index;
		}
		// Each bounds check keeps the (y, z) index inside remember, since jy ranges over 0..Ny and
		// kz over 0..Nz.
		if (ix > 0 && jy > 0)
		{
			index = hasPointVox(p, jy - 1, kz, lastIndex);
			if (index != -1)
			{
				return index;
			}
		}
		if (ix > 0 && kz > 0)
		{
			index = hasPointVox(p, jy, kz - 1, lastIndex);
			if (index != -1)
			{
				return index;
			}
		}
		if (ix > 0)
		{
			index = hasPointVox(p, jy, kz, lastIndex);
			if (index != -1)
			{
				return index;
			}
		}
		if (ix > 0 && kz < vox.Nz)
		{
			index = hasPointVox(p, jy, kz + 1, lastIndex);
			if (index != -1)
			{
				return index;
			}
		}
		if (ix > 0 && jy < vox.Ny)
		{
			index = hasPointVox(p, jy + 1, kz, lastIndex);
			if (index != -1)
			{
				return index;
			}
		}
		if (jy > 0 && kz > 0)
		{
			index = hasPointVox(p, jy - 1, kz - 1, actualIndex);
			if (index != -1)
			{
				return index;
			}
		}
		if (jy > 0)
		{
			index = hasPointVox(p, jy - 1, kz, actualIndex);
			if (index != -1)
			{
				return index;
			}
		}
		if (jy > 0 && kz < vox.Nz)
		{
			index = hasPointVox(p, jy - 1, kz + 1, actualIndex);
			if (index != -1)
			{
				return index;
			}
		}
		if (kz > 0)
		{
			index = hasPointVox(p, jy, kz - 1, actualIndex);
			if (index != -1)
			{
				return index;
			}
		}
		// When no match is found, this creates the vertex and takes the last entry of gm.vertices
		// as its index. It then lists that index under the current cell so later cubes reuse it.
		gm.addVertex(p);
		remember[jy, kz, actualIndex].Add(gm.vertices.Count - 1);
		return gm.vertices.Count - 1;
	}

	public void initRem(int ind)
	{
		// Fills one slab with fresh empty lists; scanGrid calls this for the current slab at the
		// start of each x step.
		for (int y = 0; y < vox.Ny + 1; y++)
		{
			for (int z = 0; z < vox.Nz + 1; z++)
			{
				remember[y, z, ind] = new List<int>();
			}
		}
	}
	/// <summary>
	/// Index of a vertex already listed in cell (j, k) of the slab at point p, else -1. Points built
	/// along different paths may differ in the last bits, so the match takes a tolerance far below l.
	/// </summary>
	public int hasPointVox(t_Vector p, int j, int k, int slab)
	{
		double tol = vox.l * 1e-6;
		foreach (int index in remember[j, k, slab])
		{
			t_Vector q = gm.vertices[index].coord;
			if (Math.Abs(q.x - p.x) < tol && Math.Abs(q.y - p.y) < tol && Math.Abs(q.z - p.z) < tol)
			{
				return index;
			}
		}
		// Also the result for an empty list, which every cell of a slab has right after initRem.
		return -1;
	}
}
