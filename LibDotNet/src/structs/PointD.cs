/*
 * Represents a mutable point or vector with x, y and z. The two-argument constructor sets z to 0.
 * The operators each return a new PointD and leave their operands unchanged: ! gives the length, ~
 * the squared length, plus -, +, and / and * by a scalar. isNear combines - and ! with nearEqual
 * to compare points within a tolerance scaled by EPSILON.
 */
using System;

namespace com.aldaza.structs
{
    /**Represente un couple (x,y) de coordonnees
     *   
     */
    public class PointD
    {
        /// <summary>
        /// This is public and can be assigned, so changing it alters the tolerance of every
        /// nearEqual and isNear call.
        /// </summary>
        public static double EPSILON = 1e-10;
        public static double PI = Math.PI;

        private double _x;
        private double _y;
        private double _z;

        #region props

        public double x
        {
            get { return _x; }
            set { _x = value; }
        }

        public double y
        {
            get { return _y; }
            set { _y = value; }
        }
        public double z
        {
            get { return _z; }
            set { _z = value; }
        }
        #endregion

        #region constructor
        public PointD()
        {
            _x = _y = _z = 0;
        }

        public PointD(PointD pt)
        {
            _x = pt.x;
            _y = pt.y;
            _z = pt.z;
        }

        public PointD(double posx, double posy)
        {
            _x = posx;
            _y = posy;
            _z = 0;
        }

        public PointD(double posx, double posy, double posz)
        {
            _x = posx;
            _y = posy;
            _z = posz;
        }
        #endregion

        /// <summary>
        /// Leaves z unchanged.
        /// </summary>
        public void set_xy(double posx, double posy)
        {
            _x = posx;
            _y = posy;
        }

        public void set_xyz(double posx, double posy, double posz)
        {
            _x = posx;
            _y = posy;
            _z = posz;
        }

        #region Operateur
        public bool isNear(PointD v, double c)
        {
            // The tolerance is |c| * EPSILON, not c: with c = 1e6 the two points must lie within
            // 1e-4 of each other.
            return nearEqual(!(this - v), 0, c);
        }
        //L2 norm
        public static double operator  ! (PointD v)
        {
            return System.Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
        }

        public static double operator ~(PointD v)
        {
            // The squared length avoids the square root; for (3,4,0) it gives 25, where ! gives 5.
            return (v.x * v.x + v.y * v.y + v.z * v.z);
        }

        public static PointD operator -(PointD v1, PointD v2)
        {
            PointD vector = new PointD(v1._x - v2._x, v1._y - v2._y, v1._z - v2._z);
            return vector;
        }

        public static PointD operator +(PointD v1, PointD v2)
        {
            PointD vector = new PointD(v1._x + v2._x, v1._y + v2._y, v1._z + v2._z);
            return vector;
        }

        public static PointD operator /(PointD v1, double a)
        {

            // Dividing by 0 raises no exception; the coordinates become infinities or NaN,
            // following double arithmetic.
            PointD vecRes = new PointD(v1._x / a, v1._y / a, v1._z / a);
            return vecRes;

        }
        public static PointD operator *(PointD v1, double a)
        {

            PointD vecRes = new PointD(v1._x * a, v1._y * a, v1._z * a);
            return vecRes;

        }


        public static double Det2D(PointD v1, PointD v2)
        {
            // Ignores z; the result is the z part of the cross product, e.g. (1,0) and (0,1) give
            // 1, and swapping the arguments gives -1.
            return v1.x * v2.y - v1.y * v2.x;
        }

        static public bool nearEqual(double a, double b, double c)
        {
            // For example, a = 1, b = 1 + 1e-11 and c = 1 give true, since 1e-11 <= 1e-10.
            return (System.Math.Abs(a - b) <= System.Math.Abs(c) * EPSILON);
        }
        #endregion
    }

}
