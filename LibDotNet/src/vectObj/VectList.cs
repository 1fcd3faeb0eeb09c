/*
 * Holds a list of VectObject together with overall bounds and a projection code string. The bounds
 * are not kept up to date by Add; recalcBounds must be called after the list changes.
 */
using System.Collections.Generic;

using com.aldaza.structs;

namespace com.aldaza.vectObj
{
    public class VectList:List<VectObject>
    {
        private Bounds _listBounds;
        private string _projCode;

        public Bounds listBounds
        {
            get { return _listBounds; }
            set { _listBounds = value; }
        }

        public string projCode
        {
            get { return _projCode; }
            set { _projCode = value; }
        }

        public VectList()
        {
            _listBounds = new Bounds();
            List<VectObject> lvo =  new List<VectObject>();
            _projCode = "";
        }

        public void recalcBounds()
        {
            // The first element's bounds seed the total, and each later element is merged in with
            // addBounds. An empty list leaves a new, untouched Bounds.
            bool first = true;
            _listBounds = new Bounds();

            foreach (VectObject v in this)
            {
                if (first)
                {
                    first = false;
                    _listBounds.setBounds(v.bounds);
                }
                else
                {
                    _listBounds.addBounds(v.bounds);
                }

            }
        }
    }
}
