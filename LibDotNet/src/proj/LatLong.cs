using System.Collections;

namespace com.aldaza.proj
{
    /// <summary>
    /// The projections known to the library, each LatLongProj under its code.
    /// </summary>
    public static class LatLong
    {
        public static Hashtable projList = new Hashtable();
    }
}
