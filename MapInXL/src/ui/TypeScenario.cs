/*
 * Declares TypeScenario, the set of map scenario kinds, including single fills and symbols, pies,
 * charts, portions and combined quantitative fills.
 */
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Interop.Excel;
using MapInXL.vo;
using MapInXL.ui.BarCharts;
using System.Resources;

namespace MapInXL.ui
{
    public enum TypeScenario
    {
        NULL, FILL_QUANT, SYMB_QUANT, PIES, FILL_QUAL, SYMB_QUAL,
        CHARTS,
        FILL_QUANT_SYMB_QUANT, FILL_QUANT_SYMB_QUAL,
        PORTIONS
    };
}
