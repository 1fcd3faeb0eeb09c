/*
 * Keeps the settings of a quantitative-symbol map in a QuantiSymbParam and moves them between that
 * object and the engine module "SymbNum", reached through _mapAX. readParam copies module values
 * into a parameter object. invalidateMap writes the object's fields into the module and, when
 * asked, runs the engine and rereads them, so the object holds what the engine ended with.
 * setDataFiles links the selection's numeric data file to the "SymbNumData" module and can then
 * run the engine. WriteXml and ReadXml store the base map state followed by the parameters, so
 * both must keep that order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;
using com.aldaza.cdax;
using Microsoft.Office.Interop.Excel;

namespace MapInXL.vo
{
    /// <summary>
    /// Quantitative symbols: a symbol on each area sized by a numeric data file.
    /// </summary>
    public class QuantiSymbMap : Map
    {
        /// <summary>
        /// Passed to the base constructor as the diagram name. The module that every value is read
        /// from and written to is named by _symbNumModName, which holds the same text.
        /// </summary>
        private static string _diagName = "SymbNum";

        /// <summary>
        /// Name of the data module that setDataFiles links the numeric data file to; unlike the
        /// other names here, it is public.
        /// </summary>
        public static string symbNumDataModName = "SymbNumData";
        private static string _symbNumModName = "SymbNum";

        private QuantiSymbParam _quantiSymbParam;

        public QuantiSymbMap(Selection sel, QuantiSymbParam symbParam, GlobalParam globalParam)
            : base(sel, _diagName, globalParam)
        {
            associatedState = RibbonMapinxl.ETATS.QUANTISYMBFOCUS;
            _captionsList.Add(new CaptionModule(_symbNumModName));
            CaptionModule.addLocalEnName(_symbNumModName, "Quantitative symbols");
            _quantiSymbParam = symbParam;
            // The caption module is registered and the parameters are stored before configure
            // runs; configure gets true when no parameters were passed in.
            configure(symbParam == null);
        }

        /// <summary>
        /// The engine's defaults become the parameters.
        /// </summary>
        protected override void firstRun()
        {
            // The engine runs first so that its current settings can be read. The new object
            // replaces the field only after readParam has filled it.
            executeOnly();
            QuantiSymbParam param = new QuantiSymbParam();
            readParam(param);
            _quantiSymbParam = param;
        }

        public override QuantiSymbParam getQuantiSymbParam()
        {
            return _quantiSymbParam;
        }

        public override bool setDataFiles(bool execute)
        {
            bool hasError = false;
            if (_selection.dataFiles != null)
            {
                // With no data files set, the method does nothing and reports success. A missing
                // numeric file counts as an error, and the short-circuit || then skips the call to
                // linkData.
                hasError = _selection.dataFiles.symbNumDataFile == null || !linkData(symbNumDataModName, _selection.dataFiles.symbNumDataFile);
                // Only after a successful link does the engine run; the main parameters and then
                // the symbol parameters are reread from it.
                if (!hasError && execute)
                {
                    this.execute();
                    initMainParam();
                    initParam();
                }
            }
            return !hasError;
        }

        /// <summary>
        /// Copies the engine's symbol settings into the parameters.
        /// </summary>
        public void initParam()
        {
            readParam(_quantiSymbParam);
        }

        private void readParam(QuantiSymbParam p)
        {
            string val;
            List<Color> cols;
            bool discret;
            // A missing value or one that is not an integer leaves symbolType as it was. A parsed
            // integer outside the enum's members is still cast, with no check.
            if (_mapAX.getValue(_symbNumModName, "symbol_nb", out val))
            {
                try
                {
                    p.symbolType = (Param.SymbolType)Int32.Parse(val);
                }
                catch { }
            }
            readString(_mapAX, _symbNumModName, "path_symbol", ref p.symbolURI);
            readBool(_mapAX, _symbNumModName, "is_auto_size", ref p.autoSize);
            readDouble(_mapAX, _symbNumModName, "max_size", ref p.symbolSize);
            readDouble(_mapAX, _symbNumModName, "value", ref p.symbolValue);
            // Because borderColor is an out argument, getColor always assigns it, whatever its
            // return value, unlike the fields read through the ref helpers.
            _mapAX.getColor(_symbNumModName, "stroke", out p.borderColor);
            readBool(_mapAX, _symbNumModName, "has_stroke", ref p.hasBorder);
            readDouble(_mapAX, _symbNumModName, "stroke_thickness", ref p.borderThickness);
            // A palette is taken only when it has exactly two colors: the first is positive and
            // the second negative, the order in which invalidateMap writes them. Any other count
            // leaves both colors unchanged.
            if (_mapAX.getPalColors(_symbNumModName, out cols, out discret) && cols.Count == 2)
            {
                p.positiveColor = cols[0];
                p.negativeColor = cols[1];
            }
            readBool(_mapAX, _symbNumModName, "prj_show_caption", ref p.showCaption);
            readString(_mapAX, _symbNumModName, "prop_title", ref p.captionTitle);
            readFont(_mapAX, _symbNumModName, "caption_font", ref p.captionFont);
            readBool(_mapAX, _symbNumModName, "caption_auto_height", ref p.captionAutoSize);
            readDouble(_mapAX, _symbNumModName, "caption_height", ref p.captionSize);
            readBool(_mapAX, _symbNumModName, "is_prec_auto", ref p.captionAutoPrec);
            readInt(_mapAX, _symbNumModName, "prj_precision_before", ref p.captionPrecBefore);
            readInt(_mapAX, _symbNumModName, "prj_precision_after", ref p.captionPrecAfter);
            readBool(_mapAX, _symbNumModName, "has_back_square", ref p.captionBorder);
            readInt(_mapAX, _symbNumModName, "col_nb", ref p.columnNumber);
        }

        public override void invalidateMap(Boolean execute)
        {
            // The wait cursor covers the writes and the run. When _mcontrol is null, nothing is
            // written and only the cursor changes.
            ExcelEventManager.getInstance().app.Cursor = XlMousePointer.xlWait;
            if (_mcontrol != null)
            {
                QuantiSymbParam p = _quantiSymbParam;
                _mapAX.setValue(_symbNumModName, "symbol_nb", ((Int32)p.symbolType).ToString());
                _mapAX.setValue(_symbNumModName, "path_symbol", p.symbolURI);
                // double.ToString uses the current culture, so 12.5 goes out as "12,5" under a
                // culture with a decimal comma.
                _mapAX.setValue(_symbNumModName, "max_size", p.symbolSize.ToString());
                writeBool(_mapAX, _symbNumModName, "is_auto_size", p.autoSize);
                // autoSize is written to both is_auto_size and is_max_size, while readParam reads
                // back only is_auto_size.
                writeBool(_mapAX, _symbNumModName, "is_max_size", p.autoSize);
                _mapAX.setValue(_symbNumModName, "value", p.symbolValue.ToString());
                _mapAX.setColor(_symbNumModName, "stroke", p.borderColor);
                writeBool(_mapAX, _symbNumModName, "has_stroke", p.hasBorder);
                _mapAX.setValue(_symbNumModName, "stroke_thickness", p.borderThickness.ToString());
                // Positive comes first and negative second, matching the indexes readParam reads
                // them from.
                _mapAX.setPalColors(_symbNumModName, new List<Color> { p.positiveColor, p.negativeColor }, true);
                writeBool(_mapAX, _symbNumModName, "prj_show_caption", p.showCaption);
                _mapAX.setValue(_symbNumModName, "prop_title", p.captionTitle);
                // The font is converted to the engine's string form by Param.getCdStringFont;
                // readParam reads caption_font back with readFont.
                _mapAX.setValue(_symbNumModName, "caption_font", Param.getCdStringFont(p.captionFont));
                _mapAX.setValue(_symbNumModName, "caption_height", p.captionSize.ToString());
                writeBool(_mapAX, _symbNumModName, "caption_auto_height", p.captionAutoSize);
                writeBool(_mapAX, _symbNumModName, "is_prec_auto", p.captionAutoPrec);
                _mapAX.setValue(_symbNumModName, "prj_precision_before", p.captionPrecBefore.ToString());
                _mapAX.setValue(_symbNumModName, "prj_precision_after", p.captionPrecAfter.ToString());
                writeBool(_mapAX, _symbNumModName, "has_back_square", p.captionBorder);
                _mapAX.setValue(_symbNumModName, "col_nb", p.columnNumber.ToString());
                if (execute)
                {
                    // After a run the parameters are reread, so _quantiSymbParam holds the values
                    // the engine kept.
                    this.execute();
                    initParam();
                }
            }
            ExcelEventManager.getInstance().app.Cursor = XlMousePointer.xlDefault;
        }

        #region Serialization Utility

        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            // The parameters follow the base map's content in the stream, and ReadXml relies on
            // this by reading them in the same order.
            new XmlSerializer(typeof(QuantiSymbParam)).Serialize(writer, _quantiSymbParam);
        }

        public override void ReadXml(XmlReader reader)
        {
            base.ReadXml(reader);
            // A deserialized object of another type becomes null through the as cast.
            _quantiSymbParam = new XmlSerializer(typeof(QuantiSymbParam)).Deserialize(reader) as QuantiSymbParam;
        }

        #endregion
    }
}
