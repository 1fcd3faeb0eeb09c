/*
 * Represents a single position as a VectObject that answers true to isPoint.
 */
using com.aldaza.structs;

namespace com.aldaza.vectObj
{
    public class VectPoint : VectObject
    {
        private PointD _pos;

        public PointD pos
        {
            set { this._pos = value; }
            get { return this._pos; }
        }

        public VectPoint()
        {
            this._pos = new PointD();
        }

        /// <summary>
        /// Bounds collapse to a zero-size box at the position, whereas the default constructor and
        /// the pos setter leave bounds untouched.
        /// </summary>
        public VectPoint(VectPoint pt) : base(pt)
        {
            this._pos = new PointD(pt.pos);
            this.bounds.setBounds(pt.pos, pt.pos);
        }

        /// <summary>
        /// Stores a new PointD built from pt rather than pt itself.
        /// </summary>
        public VectPoint(PointD pt)
        {
            this._pos = new PointD(pt);
            this.bounds.setBounds(pt, pt);
        }

        public override bool isPoint()
        {
            return true;
        }
    }
}
