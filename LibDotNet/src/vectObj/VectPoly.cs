/*
 * A polyline whose first point is stored in absolute coordinates and whose later points are stored
 * as offsets from that first point. appendPoint converts input into this form and grows the
 * bounds, and getPoint converts back. Length, surface and closure are computed from the stored
 * offsets.
 */
using System;
using System.Collections.Generic;
using com.aldaza.structs;

namespace com.aldaza.vectObj
{
    public class VectPoly : VectObject
    {
        List<PointD> _points;

        public List<PointD> points { get {return _points; } set {_points = value; } }

        public VectPoly()
        {
            _points = new List<PointD>();
        }

        public override bool isPoly()
        {
            return true;
        }

        public override double computeLength()
        {
            double ret = 0;

            if (points.Count > 1)
            {
                // The first segment is points[1] itself, because that entry is already an offset
                // from the first point. Differences of later offsets equal differences of the
                // absolute points.
                ret = !points[1];

                for (int i = 2; i < points.Count; i++)
                {
                    ret += !(points[i] - points[i - 1]);
                }
            }

            return ret;
        }

        public override double computeSurface()
        {
            double a = 0;
            if (isClosed() && points.Count > 2)
            {
                // Starting at i = 2 keeps the absolute points[0] out of every pair. Terms that
                // would join the first point at the offset origin are omitted. Math.Abs then drops
                // the sign of the sum.
                for (int i = 2; i < points.Count; i++)
                {
                    a += PointD.Det2D(points[i - 1], points[i]) / 2.0;
                }
            }
            return Math.Abs(a);

        }

        public PointD getPoint(int idx)
        {
            PointD ret;
            if (idx == 0)
            {
                ret = new PointD(_points[0]);
            }
            else
            {

                // Adding the first point restores absolute coordinates. For example, first (10,5)
                // with offset (2,3) gives (12,8).
                ret = new PointD(_points[idx] + _points[0]);
            }
            return ret;
        }

        public void appendPoint(PointD v)
        {
            if (points.Count > 0)
            {
                // For example, with first point (10,5), appending (12,8) stores the offset (2,3).
                // The bounds still take the absolute v.
                points.Add(v - _points[0]);
                bounds.addBounds(v);
            }
            else
            {
                points.Add(new PointD(v));
                bounds.setBounds(v, v);
            }
        }

        public bool isClosed()
        {
            PointD zero = new PointD();
            bool ret = false;

            if (points.Count > 1)
            {
                // The last offset being near zero means the last point lies near the first.
                if (points[points.Count - 1].isNear(zero, !(bounds.topRight - bounds.bottomLeft)))
                {
                    ret = true;
                }
            }
            return ret;
        }

        public void recalcBounds()
        {
            bool first = true;
            foreach (PointD p in _points)
            {
                if (first)
                {
                    first = false;
                    bounds.setBounds(p, p);
                }
                else
                {
                    // Later entries are offsets, so each one is shifted back by the first point
                    // before it is added to the bounds.
                    bounds.addBounds(p + _points[0]);
                }
            }
        }

    }
}
