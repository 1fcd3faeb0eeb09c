/*
 * Declares delegate types proj and projReverse, each taking one PointD.
 */
using com.aldaza.structs;

namespace com.aldaza.proj
{
    public delegate void proj(PointD pt);
    public delegate void projReverse(PointD pt);
}
