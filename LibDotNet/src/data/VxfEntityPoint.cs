/*
 * Creates a VxfEntity of kind POINT whose public position starts at (0, 0), while its bounding
 * edges stay 0.
 */
using com.aldaza.structs;

namespace com.aldaza.data
{
    public class VxfEntityPoint : VxfEntity
    {
        public PointD pos;

        public VxfEntityPoint()
            : base(VxfEntity.EntityType.POINT)
        {
            this.pos = new PointD();
            this.pos.x = 0;
            this.pos.y = 0;
        }

        public void analyse() { }
    }
}
