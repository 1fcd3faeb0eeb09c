using System;
using System.Drawing;
using System.Collections;
using com.aldaza.structs;

//************************************************************************************************
//* The VxfEntityPolyline class is a line                     
//*  - initialise to POLYLINE type
//*  - modify the sceenpoints
//*  - analyse to convert Vxf coordinates to graphics coordinates                 
//************************************************************************************************ 
namespace com.aldaza.data
{
	public class VxfEntityPolyline : VxfEntity
	{
		private System.Collections.ArrayList _wpoints;			// the list of the points coordinates in the Vxf format (PointWD)
		private System.Collections.ArrayList _dpoints;			// the list of the points coordinates (in pixels relative to the entity origin) (PointD)
		private PointF[] _spoints;								// the points coordinates (in pixels) used to draw the entity
		private RectangleF _sbounds;							// the bounds of the entity in pixels

		public VxfEntityPolyline()
			: base(EntityType.POLYLINE) {
			_wpoints = new System.Collections.ArrayList();
			_spoints = null;
			_dpoints = null;
			_sbounds = new RectangleF();
		}

		public PointF[] spoints
		{
			get { return _spoints; }
			set { _spoints = value; }
		}
		public System.Collections.ArrayList dpoints
		{
			get { return _dpoints; }
			set { _dpoints = value; }
		}
		public System.Collections.ArrayList wpoints
		{
			get { return _wpoints; }
			set { _wpoints = value; }
		}
		public RectangleF sbounds
		{
			get { return _sbounds; }
			set { _sbounds = value; }
		}
		
		//-------------------------------------------------- 
		// analyse the vxf entity and translate the coordinates
		// from VXF (absolute) to pixel coordinates (relative to the bounds)		
		//--------------------------------------------------
		public void analyse()
		{
			// _wpoints elements must be PointD, and any other type throws. The longer side of the
			// bounds spans baseSize pixels, and y grows downward from _top. Example: with bounds
			// 200 wide and 100 high and a baseSize of 1000, ratio is 2, and a point 100 right of
			// _left and 50 below _top gives (500, 250). _spoints gets one (0, 0) entry per point.
			int size = _wpoints.Count;
			_dpoints = new System.Collections.ArrayList(size);
			_spoints = new PointF[size];
			// we use the ratio of the map to calculate the coordinates 
			double deltaV = System.Math.Abs(_top - _bottom);
			double deltaH = System.Math.Abs(_right - _left);
			double ratio = deltaH / deltaV;
			for (int i = 0; i < size; i++)
			{
				// we get the geographical coordinates
				PointD p1 = (PointD)_wpoints[i];
				PointD p2 = new PointD();
				// we calculate the coordinates in pixel (relative to the bounds)
				p2.x = (System.Math.Abs(_left - p1.x) / deltaH) * baseSize;
				p2.y = -(System.Math.Abs(_top - p1.y) / deltaV) * baseSize;
				// convert the pixel coordinates relative to the bounds according to the ratio
				if (ratio == 1)
				{
					p2.y = -p2.y;
				}
				if (ratio < 1)
				{
					p2.x = p2.x * ratio;
					p2.y = -p2.y;
				}
				if (ratio > 1)
				{
					p2.y = -(p2.y / ratio);
				}
				_dpoints.Add(p2);
				// the screen coordinates are based on the bounds (X,Y)
				_spoints[i] = new PointF(0, 0);
			}
		}
		//---------------------------------------------------
		// calulate the bounds of the entity (in pixel)
		//---------------------------------------------------
		public void updateScreenBounds(PointD pt1)
		{
			// This grows _sbounds toward pt1, starting from the empty rectangle set in the
			// constructor.
			if (pt1.x < _sbounds.X)
			{
				_sbounds.Width += _sbounds.X - (float)pt1.x;
				_sbounds.X = (float)pt1.x;
			}
			if (pt1.x > _sbounds.X + _sbounds.Width)
			{
				_sbounds.Width = (float)(pt1.x - _sbounds.X);
			}
			if (pt1.y < _sbounds.Y)
			{
				_sbounds.Height += _sbounds.Y - (float)pt1.y;
				_sbounds.Y = (float)pt1.y;
			}
			if (pt1.y > _sbounds.Y + _sbounds.Height)
			{
				_sbounds.Height = (float)(pt1.y - _sbounds.Y);
			}
		}
	}	// class VxfEntityPolyline
}	// namespace com.aldaza.data
