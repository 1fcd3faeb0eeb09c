/*
 * A dialog with one Symbols panel that edits a QualiSymbParam held as four parallel lists: one
 * name, colour, symbol type and symbol file per quality. loadParam zips those lists into Quality
 * objects for the panel, and saveParam splits the panel's qualities back into the lists. Apply
 * saves, redraws the active map, and reloads from the map's current param.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using com.aldaza.controls;
using MapInXL.vo;

namespace MapInXL.ui.QualiSymb
{
    /// <summary>
    /// Dialog that edits the qualities of qualitative symbols (colour and symbol of each) in the
    /// Symbols panel, and writes them back into the same param object on OK or Apply.
    /// </summary>
    class QualiSymbMain : ParamCanvas
    {
        private QualiSymbParam _param;
        private Symbols symbolsCtrl;

        public QualiSymbParam param
        {
            get { return _param; }
        }

        public QualiSymbMain(QualiSymbParam param)
        {
            setTitle("Qualitative Symbols");
            symbolsCtrl = new Symbols();
            addPanel("Symbols", symbolsCtrl);
            _param = param;
            loadParam();
        }

        public override void okBtn_Click(object sender, EventArgs e)
        {
            saveParam();
            DialogResult = DialogResult.OK;
            Close();
        }

        public override void applyBtn_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            Enabled = false;
            saveParam();
            MapsManager.getInstance().activeMap.invalidateMap(true);
            _param = MapsManager.getInstance().activeMap.getQualiSymbParam();
            loadParam();
            Enabled = true;
            Cursor = Cursors.Default;
        }

        private void saveParam()
        {
            List<Quality> qualities = symbolsCtrl.qualities;
            _param.qualities = qualities.ConvertAll(q => q.name);
            _param.colors = qualities.ConvertAll(q => q.color);
            // The symbol type converts through its number, so Quality.SymbolType and
            // Param.SymbolType must keep the same values in the same order.
            _param.symbols = qualities.ConvertAll(q => (Param.SymbolType)(int)q.typeSymbol);
            _param.symbolURIs = qualities.ConvertAll(q => q.symbolURI);
        }

        private void loadParam()
        {
            List<Quality> qualities = new List<Quality>();
            for (int i = 0; i < _param.qualities.Count; i++)
            {
                // All four lists are read at the same index, so colors, symbols and symbolURIs
                // must be at least as long as qualities.
                qualities.Add(new Quality(_param.qualities[i], _param.colors[i], (Quality.SymbolType)(int)_param.symbols[i], _param.symbolURIs[i]));
            }
            symbolsCtrl.qualities = qualities;
        }
    }
}
