namespace com.aldaza.structs
{
    /// <summary>
    /// Bounding box of a shape or a list of shapes, from its bottom-left to its top-right corner.
    /// </summary>
    public class Bounds
    {
        private PointD _bottomLeft;
        private PointD _topRight;

        public PointD bottomLeft
        {
            get { return _bottomLeft; }
        }

        public PointD topRight
        {
            get { return _topRight; }
        }

        public Bounds()
        {
            _bottomLeft = new PointD();
            _topRight = new PointD();
        }

        public Bounds(Bounds b)
        {
            _bottomLeft = new PointD(b.bottomLeft);
            _topRight = new PointD(b.topRight);
        }

        public void setBounds(Bounds b)
        {
            setBounds(b.bottomLeft, b.topRight);
        }

        public void setBounds(PointD bottomLeft, PointD topRight)
        {
            _bottomLeft = new PointD(bottomLeft);
            _topRight = new PointD(topRight);
        }

        /// <summary>
        /// Grows the box so that it also holds b.
        /// </summary>
        public void addBounds(Bounds b)
        {
            addBounds(b.bottomLeft);
            addBounds(b.topRight);
        }

        /// <summary>
        /// Grows the box so that it also holds pt.
        /// </summary>
        public void addBounds(PointD pt)
        {
            _bottomLeft = new PointD(System.Math.Min(_bottomLeft.x, pt.x), System.Math.Min(_bottomLeft.y, pt.y), System.Math.Min(_bottomLeft.z, pt.z));
            _topRight = new PointD(System.Math.Max(_topRight.x, pt.x), System.Math.Max(_topRight.y, pt.y), System.Math.Max(_topRight.z, pt.z));
        }
    }
}
