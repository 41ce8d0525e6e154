/*
 * Smooths a mesh in place with alternating shrink (lambda) and inflate (mu) Laplacian passes, and
 * separately lengthens short edges. Call setHandle before each run, because getConfirmValues reads
 * gm and both runs end with freeHandles, which sets gm to null. doSmoothN confirms the settings,
 * builds each vertex's neighbor list once with setValidNs, then loops setDeltas and
 * CheckApplyDeltas twice per iteration. stretch_shortEdges adds edge-based moves and applies them
 * through the same CheckApplyDeltas, so both runs keep box-face vertices on their faces when
 * fixRVE is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

class t_Smoother{
		// smooth a mesh! (_gm, will be altered)

	public t_GMesh    gm;
	public t_Messager msg;
	public string     valS;
	public double k_BP;    // bulk parameter (<1)
	public double lambda;  // [0... _big]
	public double mu;      // (< -lambda)
	public int    N_iter;  // number of iterations
	public   bool autoL;       // lambda, mu auto calc
	public   bool r3p_only;    // only using nodes with region number>2
    public   bool r2_only;    // only using nodes with region number<=2
	public double skipDist;   // min allowed distance
	public int SE_repetitions; // short edge stretching, number of repetitions
	public double SE_factor;   // stretching factor, a*current_length+b
	public double SE_eLmax;    // only stretch edges with L<max(len_this,len_other*eLmax)

public t_Smoother(ref t_Messager _msg){
	msg = _msg;
	gm = null;
}
public void setHandle(ref t_GMesh _gm){
	gm = _gm;
}
public void freeHandles(){
	gm = null; valS = "";
}
public bool getConfirmValues(){
	// shows the settings and asks for confirmation, true when confirmed

	double K = k_BP;
	if( autoL ){
	    // Example: K=0.1 gives 5-3K=4.7, so lambda=(sqrt(9.41)-0.1)/4.7, about 0.6314, and mu is
	    // about -0.6739.
	    lambda = (Math.Sqrt( (5.0-3.0*K)*2.0 + K*K ) - K)/(5.0-3.0*K);
	} // lambda
	// Because mu is derived from K and lambda this way, the gain (1-lambda*K)(1-mu*K) is exactly 1
	// in exact arithmetic, so the check below allows a rounding margin above 1.
	mu = 1.0/(K-1.0/lambda);

	valS = " N="+N_iter.ToString()+", "+gm.get_fixRVE_String()+"\n "
	      +"k_BP(<1)="+k_BP.ToString("0.#####")+", lambda(>0)="
	      +lambda.ToString("0.00000")+", mu(< -lambda)="+mu.ToString("0.00000")+"\n"
		  +" skipDistance="+skipDist.ToString("0.0e+0");
	if(r3p_only){
		valS = valS + ", r3+_only.\n";
	}else if(r2_only){
        valS = valS + ", r2_only.\n";
    }else{
		valS = valS+"\n";
	}

	bool flag = false;
	double m = mu;
	K = k_BP;
	// The per-pass gain is (1-lambda*k)(1-mu*k); above 1 at k=K, or of magnitude 1 or more at
	// k=2, the highest frequency, that frequency grows instead of being damped.
	if( (1.0-m*K) * (1.0-lambda*K) > 1.000000001    ||
		Math.Abs( (1.0-m*2.0) * (1.0-lambda*2.0) ) >= 1.0 ){
		valS = valS+"\n  -> settings will enhance noise!\n";
		flag = true;
	}
	// Bad settings still let the user continue with OK, but Cancel is the default button.
	if( k_BP>=1.0 || lambda<=0.0 || mu>=-lambda || flag ){
	 // bad settings
	 return MessageBox.Show( valS, "bad smooth parameters!",
         MessageBoxButtons.OKCancel, MessageBoxIcon.Hand,
		 MessageBoxDefaultButton.Button2 ) == DialogResult.OK;
	} // bad settings

	return MessageBox.Show( valS, "confirm smooth parameters:",
		               MessageBoxButtons.OKCancel ) == System.Windows.Forms.DialogResult.OK;
}

public void doSmoothN(){
	if( !getConfirmValues() )
		return;

	// init
	if( gm.isSet_areaNs ){   gm.Fs_areaNs=null;  gm.isSet_areaNs=false; }
	// Moving vertices makes these cached results stale, so they are dropped.
	if( gm.isSet_FsKps ){    gm.Fs_Kps=null;     gm.isSet_FsKps=false;  }
	if( gm.isSet_Grid1 ){    gm.grid=new t_GridData();
	                       gm.isSet_Grid1=false;  }
	// setValidNs reads region and neighbor lists, so both must exist before it runs.
	if( !gm.isSet_Vregs)  gm.Vregs_get();

	if( !gm.isSet_Vneighs) gm.Vneighs_get();
	msg.printMstatus = true;
	DateTime T = DateTime.Now;
	msg.add_mes("> __smooth__ MESH:\n"+valS+" iterate ...");  valS="";
	msg.status_memo = "set valid Ns..";

	// validNs is fixed for the whole run, while nearNs is rebuilt at the start of every iteration.
	var validNs = new List<int>[gm.vertices.Count];
	var nearNs  = new bool[gm.vertices.Count];
	for(int i=0; i<validNs.Length; ++i)  validNs[i] = new List<int>();
	this.setValidNs( ref validNs );

	var d = new double[gm.vertices.Count, 3]; // the mean deltas
	int ALLcnt = 0; int itnum=0;
	while(itnum<N_iter) {
		string txt = itnum.ToString()+"/"+N_iter.ToString();
		msg.status_memo = txt;  // iteration step

		// apply laplacian mesh smooth (with k_BP)
		this.setDeltas(ref d,ref validNs,ref nearNs, true); // set near
		this.CheckApplyDeltas( ref d, lambda );
		// The mu pass recomputes deltas from the coordinates after the lambda move. It reuses
		// nearNs, so a vertex frozen in the lambda pass stays frozen.
		this.setDeltas(ref d,ref validNs,ref nearNs, false); // only others again
		this.CheckApplyDeltas( ref d, mu );

		// print
		ALLcnt+=1;
		// Every 10 iterations, prints how many vertices were frozen by skipDist in the last
		// iteration.
		if(ALLcnt==10 && skipDist>0.0 ){
			ALLcnt=0;
			int cnt=0;
			for(int i=0; i<nearNs.Length; ++i) cnt+= Convert.ToInt16(nearNs[i]);
				msg.add_mesM( ( itnum+1 ).ToString("0000")+": "+cnt.ToString()+"\n" );
		}

		++itnum;
	}

	// Reports the iterations since the last report. With skipDist at 0 this line always prints,
	// with a count of 0.
	if(ALLcnt!=0){
	 int cnt=0;
	 for(int i=0; i<nearNs.Length; ++i) cnt+= Convert.ToInt16( nearNs[i] );
	 msg.add_mesM( ( itnum ).ToString("0000")+": "+cnt.ToString()+"\n" );
	}

	// done
	freeHandles(); msg.add_mes("done ("+Module1.cz(T)+")\n"); msg.status_memo = "";
}
/// <summary>
/// A vertex skipped by r3p_only or r2_only keeps an empty list, so its delta stays zero and it
/// never moves.
/// </summary>
public void setValidNs(ref List<int>[] validNs){
	for(int i=0; i<gm.vertices.Count; ++i){
		if( r3p_only && gm.vertices[i].regions.Count<3 ) continue;
        if( r2_only && gm.vertices[i].regions.Count>2 ) continue;
		for(int j=0; j<gm.vertices[i].neighbors.Count; ++j){
			int Ni = gm.vertices[i].neighbors[j];
			if( Module1.ds(gm.vertices[Ni].regions, gm.vertices[i].regions ))
				validNs[i].Add( Ni );
		}
	}
}
/// <summary>
/// Each delta is the mean of (neighbor - vertex) over validNs. Example: neighbors at x=1 and x=3 of
/// a vertex at x=0 give 2, so lambda 0.63 moves it to 1.26. All deltas are read before
/// CheckApplyDeltas moves anything.
/// </summary>
public void setDeltas(ref double[,] d,  ref List<int>[] validNs,
                      ref bool[] nearNs, bool setNNs) {
	for(int i=0; i<gm.vertices.Count; ++i){
		d[i,0]=0.0; d[i,1]=0.0; d[i,2]=0.0;
		if(setNNs) nearNs[i] = false;
		for(int j=0; j<gm.vertices[i].neighbors.Count; ++j){
			if(setNNs){
				t_Vector dv = gm.vertices[ gm.vertices[i].neighbors[j] ].coord - gm.vertices[i].coord;
				// Any neighbor counts here, not only valid ones, and the partial sum is discarded.
				if( dv.abs() < skipDist ){
					nearNs[i] = true; d[i,0]=0.0; d[i,1]=0.0; d[i,2]=0.0;
					break;
				}
				if( validNs[i].Contains( gm.vertices[i].neighbors[j] ) ){
					d[i,0] += dv.x;
					d[i,1] += dv.y; d[i,2] += dv.z;
				}
			}else if(nearNs[i]==false){ // only others
				if( validNs[i].Contains( gm.vertices[i].neighbors[j] ) ) {
				double dist = ( gm.vertices[ gm.vertices[i].neighbors[j] ].coord.x
							  - gm.vertices[i].coord.x );
				d[i,0]+=dist;
				dist = ( gm.vertices[ gm.vertices[i].neighbors[j] ].coord.y
							  - gm.vertices[i].coord.y );
				d[i,1]+=dist;
				dist = ( gm.vertices[ gm.vertices[i].neighbors[j] ].coord.z
							  - gm.vertices[i].coord.z );
				d[i,2]+=dist;
				}
			}
		} // fill deltas
		if(nearNs[i]) continue;
		int num = validNs[i].Count;
		// With no valid neighbors the sum is zero and is left undivided.
		if(num>0){
		 double numD = (double)num;
		 d[i,0] = d[i,0]/numD; d[i,1] = d[i,1]/numD; d[i,2] = d[i,2]/numD; }
	} // for _gm.vertices.Count
}
/// <summary>
/// Also zeroes d in place, which is harmless because every caller refills d before the next call.
/// </summary>
public void CheckApplyDeltas( ref double[,] d, double fact){
	for(int i=0; i<gm.vertices.Count; ++i){
		// Example: a vertex within fixRVE_tol of x=Lx loses its x move but can still move in y and
		// z. A corner loses all three moves.
		if( gm.fixRVE ){
			if( Math.Abs(gm.vertices[i].coord.x-0.0) <=gm.fixRVE_tol ||
				Math.Abs(gm.vertices[i].coord.x-gm.Lx) <=gm.fixRVE_tol ) d[i,0] = 0.0;
			if( Math.Abs(gm.vertices[i].coord.y-0.0) <=gm.fixRVE_tol ||
				Math.Abs(gm.vertices[i].coord.y-gm.Ly) <=gm.fixRVE_tol ) d[i,1] = 0.0;
			if( Math.Abs(gm.vertices[i].coord.z-0.0) <=gm.fixRVE_tol ||
				Math.Abs(gm.vertices[i].coord.z-gm.Lz) <=gm.fixRVE_tol ) d[i,2] = 0.0;
		} // fixRVE
		gm.vertices[i].coord.x += d[i,0]*fact;
		gm.vertices[i].coord.y += d[i,1]*fact;
		gm.vertices[i].coord.z += d[i,2]*fact;
	} // gm.vertices.Count
}

public void stretch_shortEdges(){
	// init
	if( gm.isSet_areaNs ){   gm.Fs_areaNs=null;  gm.isSet_areaNs=false; }
	if( gm.isSet_FsKps ){    gm.Fs_Kps=null;     gm.isSet_FsKps=false;  }
	if( gm.isSet_Grid1 ){    gm.grid=new t_GridData();
	                       gm.isSet_Grid1=false;  }
	if( !gm.isSet_Vregs)  gm.Vregs_get();
	if( !gm.isSet_Enodes || !gm.isSet_Vedgs ) gm.Enodes_Efaces_Vedges_get();
	msg.printMstatus = true;
	DateTime T = DateTime.Now;
	msg.add_mes("> __stretch short edges__ MESH:\n n="+SE_repetitions.ToString()+", eLmax="
	           +SE_eLmax.ToString("0.#####")+", factor="+SE_factor.ToString("0.#####")+", "
	           +gm.get_fixRVE_String()+"\n iterate ...");

	// Each pass measures on the old coordinates and sums the moves, applied at once by
	// CheckApplyDeltas (box faces held with fixRVE).
	var d = new double[gm.vertices.Count, 3];
	for(int rep=0; rep<SE_repetitions; ++rep){
		msg.status_memo = rep.ToString()+"/"+SE_repetitions.ToString();
		Array.Clear(d, 0, d.Length);
		int cnt=0;
		for(int e=0; e<gm.edges.Count; ++e){
			int n0 = gm.edges[e].nodes[0];  int n1 = gm.edges[e].nodes[1];
			// An edge whose ends touch no other edge keeps Lo=0 and is never stretched.
			double Lo = 0.0; // longest other edge at both ends
			foreach(int n in gm.edges[e].nodes)
				foreach(int ee in gm.vertices[n].edges){
					if(ee==e) continue;
					double L = ( gm.vertices[ gm.edges[ee].nodes[1] ].coord
					           - gm.vertices[ gm.edges[ee].nodes[0] ].coord ).abs();
					if(L>Lo) Lo = L;
				}
			t_Vector dv = gm.vertices[n1].coord - gm.vertices[n0].coord;
			// Only edges shorter than SE_eLmax times the longest neighboring edge are stretched.
			if( dv.abs() >= SE_eLmax*Lo ) continue;
			// each end moves apart by half the increase
			dv = dv*( (SE_factor-1.0)/2.0 );
			// Example: length 0.1 with factor 1.5 moves each end 0.025 outward, giving 0.15 if no
			// other edge also moves these vertices. Moves from several edges add up.
			d[n0,0]-=dv.x;  d[n0,1]-=dv.y;  d[n0,2]-=dv.z;
			d[n1,0]+=dv.x;  d[n1,1]+=dv.y;  d[n1,2]+=dv.z;
			++cnt;
		}
		this.CheckApplyDeltas( ref d, 1.0 );
		// Prints the repetition number and how many edges were stretched in that pass.
		msg.add_mesM( ( rep+1 ).ToString("0000")+": "+cnt.ToString()+"\n" );
	}

	// done
	freeHandles(); msg.add_mes("done ("+Module1.cz(T)+")\n"); msg.status_memo = "";
}

} // class
