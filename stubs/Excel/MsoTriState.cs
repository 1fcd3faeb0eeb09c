// Stand-in for the Office core type library (Microsoft.Office.Core): the tri-state flag that
// Excel's picture calls take.
namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
        msoFalse = 0,
        msoTrue = -1
    }
}
