namespace MapInXL.components
{
    /// <summary>
    /// The frame of a map on the sheet: where its picture stands and the size it is exported at,
    /// in points.
    /// </summary>
    public class MapSizer
    {
        public float left = 20;
        public float top = 20;
        public float width = 480;
        public float height = 360;
    }
}
