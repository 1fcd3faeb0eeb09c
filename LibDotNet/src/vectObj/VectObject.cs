/*
 * Base class for vector shapes that holds an id, a name and a bounding box. It supplies virtual
 * defaults for subclasses to override: a centroid at the middle of the bounds, zero length and
 * surface, and type tests that each return false.
 */
using com.aldaza.structs;

namespace com.aldaza.vectObj
{
    public class VectObject
    {
        protected string _id;
        protected string _name;
        protected Bounds _bounds;
        protected double _surface;

        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        public Bounds bounds
        {
            get { return _bounds; }
            set { _bounds = value; }
        }

        public VectObject()
        {
            _id = "";
            _name = "";
            _bounds = new Bounds();
            _surface = 0;
        }

        /// <summary>
        /// Copies id and name from vobj and builds a new Bounds from its bounds, so the copy holds
        /// its own Bounds instance. _surface keeps the field default of zero.
        /// </summary>
        public VectObject(VectObject vobj)
        {
            _id = vobj.id;
            _name = vobj.name;
            _bounds = new Bounds(vobj.bounds);
        }

        /// <summary>
        /// Averages the two box corners. For example, corners (0,0) and (4,2) give (2,1).
        /// </summary>
        public virtual PointD computeCentroid()
        {
            return (bounds.bottomLeft + bounds.topRight) / 2;
        }

        public virtual double computeLength()
        {
            return 0;
        }

        public virtual double computeSurface()
        {
            return 0;
        }

        /// <summary>
        /// Each type test returns false here. A subclass overrides the one for its own kind, as
        /// VectPoly does with isPoly.
        /// </summary>
        public virtual bool isArc()
        {
            return false;
        }
        public virtual bool isArrow()
        {
            return false;
        }
        public virtual bool isGroup()
        {
            return false;
        }
        public virtual bool isImage()
        {
            return false;
        }
        public virtual bool isPoly()
        {
            return false;
        }
        public virtual bool isPoint()
        {
            return false;
        }
        public virtual bool isRect()
        {
            return false;
        }
        public virtual bool isText()
        {
            return false;
        }


    }
}
