/*
 * Declares the CURSORPOS enumeration, whose values run from NULL to NONE.
 */
using MapInXL.vo;

namespace MapInXL.components
{
    public enum CURSORPOS { NULL, TL, T, TR, R, BR, B, BL, L, NONE }
}
