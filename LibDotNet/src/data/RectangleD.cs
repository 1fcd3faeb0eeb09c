namespace com.aldaza.data
{
    /// <summary>
    /// A rectangle in map coordinates, edges as doubles.
    /// </summary>
    public class RectangleD
    {
        public double left;
        public double top;
        public double right;
        public double bottom;

        public RectangleD()
        {
        }

        public RectangleD(double left, double top, double right, double bottom)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }
    }
}
