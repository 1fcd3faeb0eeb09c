/*
 * Holds an entity's id, name, fixed kind, four bounding edges, a size setting and an untyped tag
 * stored with a Type. The kind is set only through the constructor, since the type property has no
 * setter. The edges are written together by setBounds, or directly by derived classes. Reading
 * bounds packs them into a new RectangleD each time, so edits to that rectangle leave the entity's
 * fields unchanged.
 */
using System;

namespace com.aldaza.data
{
    public class VxfEntity
    {
        // Enum
        public enum EntityType
        {
            /// <summary>
            /// POINT takes the value 1, following POLYLINE = 0.
            /// </summary>
            POLYLINE = 0, POINT
        };

        // Properties
        private string _id;
        public string id
        {
            set { this._id = value; }
            get { return this._id; }
        }

        private string _name;
        public string name
        {
            set { this._name = value; }
            get { return this._name; }
        }


        private EntityType _type;
        public EntityType type
        {
            get { return this._type; }
        }

        /// <summary>
        /// Each edge is 0 until setBounds or a derived class assigns it.
        /// </summary>
        protected double _bottom;
        protected double _top;
        protected double _left;
        protected double _right;

        public RectangleD bounds
        {
            get
            {
                return new RectangleD() { top = this._top, right = this._right, left = this._left, bottom = this._bottom };
            }
        }

        /// <summary>
        /// Starts at 5000 and changes only through the setter.
        /// </summary>
        private int _baseSize = 5000;
        public int baseSize
        {
            set { this._baseSize = value; }
            get { return this._baseSize; }
        }

        // Tag
        private object _tag;
        public object tag
        {
            get { return this._tag; }
        }
        private Type _tagType;
        public Type tagType
        {
            get { return this._tagType; }
        }

        // Constructor
        public VxfEntity(VxfEntity.EntityType atype)
        {
            this._type = atype;
        }

        // setTag - redefine tag type
        public void setTag(object aTag, Type aTagType)
        {
            this._tag = aTag;
            this._tagType = aTagType;
        }

        // setBounds - redefine entity bounds
        public void setBounds(double abottom, double atop, double aleft, double aright)
        {
            this._bottom = abottom;
            this._top = atop;
            this._left = aleft;
            this._right = aright;
        }
    }
}
