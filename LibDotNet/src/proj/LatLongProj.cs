using System.Drawing;
using LibDotNet.Properties;

namespace com.aldaza.proj {
	//--------------------------------------------------------------//
	//                                                              //
	//                      LatLongProj class                       //
	//                                                              //
	//--------------------------------------------------------------//
	public class LatLongProj {

		public const int PROJ_MAXPARAM = 10;
		public string code;			// the code of the projection 
		public string name;			// the name of the projection 
		public string paramInfo;	// the infos on the parameters of the projection 
		public string comment;		// comments on the projection 
		public Image image;			// the image relating to the projection 
		public double[] defParam;	// the default parameters of the projection 
		public proj curProj;		// the projection fonction 
		public projReverse curProjReverse; // the reverse projection fonction
		//-------------------------------------------------------
		// constructor
		//	c (in) 		:  the code
		//	pinfo (in) 	:  the infos on the parameters
		//  n (in) 		:  the name
		//	comm (in) 	:  the comments
		//  im (in) 	: the image
		//	p (in) 		: the projection function
		//	u (in) 		: the reverse projection function
		//-------------------------------------------------------
		public LatLongProj(string c, string pinfo, string n, string comm, string im, proj p, projReverse u) {
			// These fields stay null unless the projection is registered below.
			code = null;
			name = null;
			paramInfo = null;
			comment = null;
			image = null;
			curProj = null;
			curProjReverse = null;
			//
			defParam = new double[PROJ_MAXPARAM];
			// Every one of the PROJ_MAXPARAM slots defaults to -1.
			for (int i = 0; i < PROJ_MAXPARAM; i++) {
				defParam[i] = -1;
			}
			// The object is listed under code only when LatLong.projList exists and the code is
			// non-empty. Otherwise it is registered nowhere.
			if ((LatLong.projList != null) && (c.Length > 0)) {
				code = c;
				name = n;
				paramInfo = pinfo;
				comment = comm;
				curProj = p;
				curProjReverse = u;
				try {
					// A missing or non-image resource leaves image null, and the error is
					// swallowed.
					image = (Image)LibDotNet.Properties.Resources.ResourceManager.GetObject(im); 
				} catch { }
				LatLong.projList.Add(code, this);
			}
	    }
    }	// class LatLongProj
}	// namespace com.aldaza.proj
