/*
 * Sets up and drives a combined map where quantitative symbols are drawn over a quantitative
 * colour fill, through the engine wrapper `_mapAX`. The constructor registers two caption modules
 * and points the map data and decoration modules at files chosen by geography type. It then points
 * the two data modules at the selection's files. Finally it either runs the engine once and reads
 * its defaults into fresh parameter objects, or pushes the parameter objects it was given. Those
 * two objects, `_quantiSymbParam` and `_quantiFillParam`, are the shared state: `initParam` copies
 * engine values into them, `invalidateMap` writes them back and can re-execute, and the XML
 * methods persist them. Booleans cross to the engine as the strings "T" and "F".
 */
using System;
using System.Collections.Generic;

using Microsoft.Office.Interop.Excel;

using Microsoft.Win32;
using System.Data.SqlServerCe;
using System.Xml.Serialization;
using System.Xml;

using MapInXL;
using System.Drawing;

namespace MapInXL.vo
{
    /// <summary>
    /// This class handles one Cartodiag
    /// It mainly supplies an interface between :
    ///     Ribbon  ==>  CD_ax  ==>  Cartagen CD files
    ///     and        
    ///     Cartagen file  ==>  CD_ax  ==>  Ribbon  
    /// </summary>
    public class QuantiSymbQuantiFillMap : Map
    {

        /// <summary>
        /// Diagram name handed to the base constructor; shared by every instance because it is
        /// static.
        /// </summary>
        private static string _diagName = "FillNumSymbNum";

        /// <summary>
        /// The public names are data modules whose only key set here is "path" (in `setDataFiles`).
        /// The private names are the engine modules whose keys `initParam` reads and
        /// `invalidateMap` writes.
        /// </summary>
        public static string symbNumDataModName = "SymbNumData";
        private static string _symbNumModName = "SymbNum";
        public static string fillNumDataModName = "FillNumData";
        /// <summary>
        /// Quantification keys (class_nb, quant_type, thresholds, jenks, tai, variances) live in
        /// this module, separate from `_fillNumModName`, which holds the fill palette and caption
        /// keys.
        /// </summary>
        private static string _fillQuantModName = "Quantification";
        private static string _fillNumModName = "FillNum";

        // for serialization purpose
        private QuantiFillParam _quantiFillParam;
        /// <summary>
        /// Both parameter fields stay null until the constructor or `ReadXml` assigns them;
        /// `initParam` and `invalidateMap` dereference them without checks.
        /// </summary>
        private QuantiSymbParam _quantiSymbParam;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="sel">current selection</param>
        /// <param name="symbParam">serialized symbol parameters</param>
        /// <param name="fillParam">serialized filling parameters</param>
        /// <param name="globalParam">data filters</param>
        public QuantiSymbQuantiFillMap(Selection sel, QuantiSymbParam symbParam, QuantiFillParam fillParam, GlobalParam globalParam)
            : base(sel, _diagName, globalParam)
        {
            
            // Specifically sets state
            associatedState = RibbonMapinxl.ETATS.DUALQUANTIFOCUS;

            // With no `_mcontrol` the whole setup is skipped, the parameter fields stay null, and
            // both getters below return null.
            if (_mcontrol != null)
            {
                try
                {
                    // Add and affect modules
                    _captionsList.Add(new CaptionModule(_symbNumModName));
                    // `addLocalEnName` is called on the type, so the English display name is
                    // registered per module name rather than per instance.
                    CaptionModule.addLocalEnName(_symbNumModName, "Quantitative symbols");

                    _captionsList.Add(new CaptionModule(_fillNumModName));
                    CaptionModule.addLocalEnName(_fillNumModName, "Quantitative filling");

                    // `hasError` chains the steps: each call runs only while every earlier one
                    // succeeded, so the first failure skips the rest and leads to the exception
                    // thrown further down.
                    bool hasError = false;
                    // Set maps and files are initialized while reinforeceMap are called
                    short error = 0;


                    // Sets main properties of the diagram
                    if (_selection.geogr.typeGeogr == TypeGeogr.CUSTOM)
                    {
                        // Custom geography takes its map and decoration paths straight from the
                        // user's selection.
                        hasError = !_mapAX.reinforceMap(_mapDataModName);
                        if (!hasError)
                            hasError = !_mapAX.setValue(_mapDataModName, "path", _selection.geogr.customMapDataPath);

                        if (!hasError)
                            hasError = !_mapAX.reinforceMap(_mapDecoModName);
                        if (!hasError)
                            hasError = !_mapAX.setValue(_mapDecoModName, "path", _selection.geogr.customMapDecoPath);
                    }
                    else if (_selection.geogr.typeGeogr > TypeGeogr.CUSTOM && _selection.geogr.typeGeogr < TypeGeogr.MAPS_COUNT)
                    {
                        // Built-in geographies lie strictly between CUSTOM and MAPS_COUNT in the enum;
                        // reordering TypeGeogr changes which values reach this branch.
                        hasError = !_mapAX.reinforceMap(_mapDataModName);
                        // Built-in geographies instead use the URIs of the selection's data and
                        // decoration vxf files.
                        if (!hasError)
                            hasError = !_mapAX.setValue(_mapDataModName, "path", _selection.geogr.dataVxfFile.URI);

                        if (!hasError)
                            hasError = !_mapAX.reinforceMap(_mapDecoModName);
                        if (!hasError)
                            hasError = !_mapAX.setValue(_mapDecoModName, "path", _selection.geogr.decoVxfFile.URI);
                    }
                    else
                        throw new Exception(GetType().ToString() + " : invalid working map");

                    // Sets caption files : current data angles model links all the serie to their respective files
                    if (!hasError)
                        hasError = !setDataFiles(false);

                    // This exception, the invalid-map one above, and any other thrown in the block
                    // land in the catch at the end. That catch reports through `ExceptionManager`
                    // and does not rethrow, so the object still exists, partly configured.
                    if (hasError)
                        throw new Exception(GetType().ToString() + " : diagram configuration failed");


                    // Sets a first execution of the diagram
                    if (fillParam == null && symbParam == null)
                    {
                        // Only when both arguments are null: the engine runs with its own
                        // defaults, new parameter objects are created, and `initParam` fills them
                        // from the engine. The `error` code is not examined.
                        _mapAX.cdax.cd_execute(ref error);

                        _quantiSymbParam = new QuantiSymbParam();
                        _quantiFillParam = new QuantiFillParam();

                        initParam();
                    }
                    else
                    {
                        // Any non-null argument selects this branch; the supplied objects are
                        // assigned as they are.
                        _quantiSymbParam = symbParam;
                        _quantiFillParam = fillParam;

                        // Passing false writes the parameters into the engine without running
                        // `cd_execute`, refreshing controls or re-reading values.
                        invalidateMap(false);
                    }
                }
                catch (Exception e)
                {
                    // Configuration failures are reported as `DIAG_CONFIGURATION_ERROR`; nothing
                    // after this point runs.
                    ExceptionManager.catchManager(e, ExceptionManager.eType.DIAG_CONFIGURATION_ERROR);
                }
            }
        }


        /// <summary>
        /// Returns the live object, not a copy, so callers that change it and then call
        /// `invalidateMap` alter this map.
        /// </summary>
        public override QuantiSymbParam getQuantiSymbParam()
        {
            return _quantiSymbParam;
        }

        /// <summary>
        /// Same as the symbol getter: the live fill object, or null if setup never assigned it.
        /// </summary>
        public override QuantiFillParam getQuantiFillParam()
        {
            return _quantiFillParam;
        }

        /// <summary>
        /// Change the current caption data file according to the current selection
        /// </summary>
        /// <param name="execute">execute the map after having set</param>
        public override bool setDataFiles(bool execute)
        {

            // Returns true with nothing done when `_selection.dataFiles` is null. Otherwise it
            // returns false as soon as reinforcing or setting either data module fails.
            bool hasError = false;
            short error = 0;

            // Fill data is set before symbol data; a failure on the fill side leaves the symbol
            // module untouched.
            if (_selection.dataFiles != null)
            {
                // symbol fill
                hasError = !_mapAX.reinforceData(fillNumDataModName);
                if (!hasError)
                    hasError = !_mapAX.setValue(fillNumDataModName, "path", _selection.dataFiles.fillNumDataFile.URI);

                // symbol field
                if (!hasError)
                    hasError = !_mapAX.reinforceData(symbNumDataModName);
                if (!hasError)
                    hasError = !_mapAX.setValue(symbNumDataModName, "path", _selection.dataFiles.symbNumDataFile.URI);


                // execute
                if (!hasError && execute)
                {
                    // With `execute` true, the engine runs on the new data files; the constructor
                    // passes false because it executes or invalidates on its own afterwards.
                    _mapAX.cdax.cd_execute(ref error);
                    // `initMainParam` comes from the base class and runs before `initParam`, so
                    // both common and diagram-specific values reflect the new run.
                    initMainParam();
                    initParam();
                }
            }

            return !hasError;

        }

        /// <summary>
        /// Each key is copied only when `getValue` reports success, so a missing key keeps the
        /// field's previous value. When a key is found but holds a non-number, `TryParse` sets the
        /// field to 0. Any flag text other than "T" gives false.
        /// </summary>
        public void initParam()
        {

            // `val` is reused for every key, and `cols` receives the symbol palette.
            String val = "";
            List<Color> cols = null;
            bool discret = true;

            // === QUANTI SYMBOL === //

            // Symbol Shape
            if (_mapAX.getValue(_symbNumModName, "symbol_nb", out val))
            {
                try
                {
                    // `Int32.Parse` throws on non-numeric text, and the empty catch then keeps the
                    // old `symbolType`. The enum cast itself checks no range, so an undefined
                    // number such as 99 is stored as it is.
                    _quantiSymbParam.symbolType = (Param.SymbolType)Int32.Parse(val);
                }
                catch { }
            }

            // Symbol Path
            if (_mapAX.getValue(_symbNumModName, "path_symbol", out val))
                _quantiSymbParam.symbolURI = val;

            // Symbol Size
            if (_mapAX.getValue(_symbNumModName, "is_auto_size", out val))
                _quantiSymbParam.autoSize = val == "T" ? true : false;

            // Example: "12.5" gives `symbolSize` 12.5, while "abc" gives 0 because `TryParse`
            // assigns its default on failure.
            if (_mapAX.getValue(_symbNumModName, "max_size", out val))
                double.TryParse(val, out _quantiSymbParam.symbolSize);

            if (_mapAX.getValue(_symbNumModName, "value", out val))
                double.TryParse(val, out _quantiSymbParam.symbolValue);

            // Symbol border
            _mapAX.getColor(_symbNumModName, "stroke", out _quantiSymbParam.borderColor);

            if (_mapAX.getValue(_symbNumModName, "has_stroke", out val))
                _quantiSymbParam.hasBorder = val == "T" ? true : false;

            if (_mapAX.getValue(_symbNumModName, "stroke_thickness", out val))
                double.TryParse(val, out _quantiSymbParam.borderThickness);

            // Symbol color
            if ((_mapAX.getPalColors(_symbNumModName, out cols, out discret)) && (cols.Count == 2))
            {
                _quantiSymbParam.positiveColor = cols[0];
                _quantiSymbParam.negativeColor = cols[1];
            }

            // Symbol Caption
            if (_mapAX.getValue(_symbNumModName, "prj_show_caption", out val))
                _quantiSymbParam.showCaption = val == "T" ? true : false;

            if (_mapAX.getValue(_symbNumModName, "prop_title", out val))
                _quantiSymbParam.captionTitle = val;

            // The engine's font string is turned into a font name here; `invalidateMap` converts
            // it back with `Param.getCdStringFont`.
            if (_mapAX.getValue(_symbNumModName, "caption_font", out val))
                _quantiSymbParam.captionFont = Param.getFontName(val);

            if (_mapAX.getValue(_symbNumModName, "caption_auto_height", out val))
                _quantiSymbParam.captionAutoSize = val == "T" ? true : false;

            if (_mapAX.getValue(_symbNumModName, "caption_height", out val))
                double.TryParse(val, out _quantiSymbParam.captionSize);

            if (_mapAX.getValue(_symbNumModName, "is_prec_auto", out val))
                _quantiSymbParam.captionAutoPrec = val == "T" ? true : false;

            if (_mapAX.getValue(_symbNumModName, "prj_precision_before", out val))
                Int32.TryParse(val, out _quantiSymbParam.captionPrecBefore);

            if (_mapAX.getValue(_symbNumModName, "prj_precision_after", out val))
                Int32.TryParse(val, out _quantiSymbParam.captionPrecAfter);

            if (_mapAX.getValue(_symbNumModName, "has_back_square", out val))
                _quantiSymbParam.captionBorder = val == "T" ? true : false;

            // Column Number
            if (_mapAX.getValue(_symbNumModName, "col_nb", out val))
                Int32.TryParse(val, out _quantiSymbParam.columnNumber);



            // === QUANTI FILL === //

            // Color
            _mapAX.getPalColors(_fillNumModName, out _quantiFillParam.colors, out _quantiFillParam.isAutoPalette);


            // Quantification
            if (_mapAX.getValue(_fillQuantModName, "class_nb", out val))
                Int32.TryParse(val, out _quantiFillParam.classesCount);

            // Parsed the same guarded way as the symbol type: unreadable text leaves the
            // quantification unchanged.
            if (_mapAX.getValue(_fillQuantModName, "quant_type", out val))
            {
                try
                {
                    _quantiFillParam.quantification = (QuantiFillParam.QuantificationType)Int32.Parse(val);
                }
                catch { }
            }

            // Both the engine-computed and the user-entered thresholds are read, and
            // `invalidateMap` writes both back.
            _mapAX.getThresholds(_fillQuantModName, "auto_thresholds", out _quantiFillParam.autoThresholds);
            _mapAX.getThresholds(_fillQuantModName, "user_thresholds", out _quantiFillParam.userThresholds);


            // Jenks, Tai and variances
            _mapAX.getValue(_fillQuantModName, "jenks", out val);
            // Unlike the keys above, `getValue`'s result is ignored, so `TryParse` always runs and
            // a non-numeric `val` sets the factor to 0. `invalidateMap` never writes these four
            // values, so they flow only from engine to object.
            double.TryParse(val, out _quantiFillParam.jenksFactor);

            _mapAX.getValue(_fillQuantModName, "tai", out val);
            double.TryParse(val, out _quantiFillParam.taiFactor);

            _mapAX.getValue(_fillQuantModName, "inter_grp", out val);
            double.TryParse(val, out _quantiFillParam.betweenVariance);

            _mapAX.getValue(_fillQuantModName, "intra_grp", out val);
            double.TryParse(val, out _quantiFillParam.withinVariance);


            // Caption
            if (_mapAX.getValue(_fillNumModName, "prj_show_caption", out val))
                _quantiFillParam.showCaption = val == "T" ? true : false;

            // The fill caption title lives under "prj_title_string", while the symbol caption
            // title uses "prop_title".
            if (_mapAX.getValue(_fillNumModName, "prj_title_string", out val))
                _quantiFillParam.captionTitle = val;

            if (_mapAX.getValue(_fillNumModName, "caption_font", out val))
                _quantiFillParam.captionFont = Param.getFontName(val);

            if (_mapAX.getValue(_fillNumModName, "caption_auto_height", out val))
                _quantiFillParam.captionAutoSize = val == "T" ? true : false;

            if (_mapAX.getValue(_fillNumModName, "caption_height", out val))
                double.TryParse(val, out _quantiFillParam.captionSize);

            if (_mapAX.getValue(_fillNumModName, "is_prec_auto", out val))
                _quantiFillParam.captionAutoPrec = val == "T" ? true : false;

            if (_mapAX.getValue(_fillNumModName, "prj_precision_before", out val))
                Int32.TryParse(val, out _quantiFillParam.captionPrecBefore);

            if (_mapAX.getValue(_fillNumModName, "prj_precision_after", out val))
                Int32.TryParse(val, out _quantiFillParam.captionPrecAfter);

            if (_mapAX.getValue(_fillNumModName, "caption_text", out val))
            {
                try
                {
                    // Caption text mode is an enum stored as an integer string, guarded against
                    // parse failures like the other enum reads.
                    _quantiFillParam.captionText = (Param.CaptionText)Int32.Parse(val);
                }
                catch { }
            }


            if (_mapAX.getValue(_fillNumModName, "has_back_square", out val))
                _quantiFillParam.captionBorder = val == "T" ? true : false;

            // Columns
            if (_mapAX.getValue(_fillNumModName, "col_nb", out val))
                Int32.TryParse(val, out _quantiFillParam.columnNumber);

        }

        /// <summary>
        /// Invalidates the map when the user change the state of a diagram parameter
        /// This function allows to avoid multiple sequences :
        /// SetParamX(), execute,      SetParamA(), execute,      SetParamB(), execute : ==> LAGS !
        /// We want : (SetParamX(), SetParamA(), SetParamB(), execute), instead, we must add value(s) before calling this method
        /// </summary>
        /// <param name="execute">false to avoid CD recalculations or caller requesting all internal parameter to be reset</param>
        public override void invalidateMap(Boolean execute)
        {

            // The wait cursor is set before the `_mcontrol` check, and the default cursor is
            // restored at the end either way.
            ExcelEventManager.getInstance().app.Cursor = XlMousePointer.xlWait;

            if (_mcontrol != null)
            {

                short error = 0;

                // build color array
                List<Color> cols = new List<Color>();


                // === SYMBOL === // 

                _mapAX.setValue(_symbNumModName, "symbol_nb", ((Int32)_quantiSymbParam.symbolType).ToString());
                // Every symbol value is written unconditionally, so the whole `_quantiSymbParam`
                // must be filled in before this call.
                _mapAX.setValue(_symbNumModName, "path_symbol", _quantiSymbParam.symbolURI.ToString());
                _mapAX.setValue(_symbNumModName, "max_size", _quantiSymbParam.symbolSize.ToString());
                _mapAX.setValue(_symbNumModName, "is_auto_size", _quantiSymbParam.autoSize ? "T" : "F");
                // "is_max_size" takes the same flag as "is_auto_size"; `initParam` reads only
                // "is_auto_size" back.
                _mapAX.setValue(_symbNumModName, "is_max_size", _quantiSymbParam.autoSize ? "T" : "F");
                _mapAX.setValue(_symbNumModName, "value", _quantiSymbParam.symbolValue.ToString());

                _mapAX.setColor(_symbNumModName, "stroke", _quantiSymbParam.borderColor);
                _mapAX.setValue(_symbNumModName, "has_stroke", _quantiSymbParam.hasBorder ? "T" : "F");
                _mapAX.setValue(_symbNumModName, "stroke_thickness", _quantiSymbParam.borderThickness.ToString());

                // The add order fixes the palette layout that `initParam` expects: positive first,
                // negative second.
                cols.Add(_quantiSymbParam.positiveColor);
                cols.Add(_quantiSymbParam.negativeColor);
                // The symbol palette is always sent with true as its third argument, whereas the
                // fill palette passes the stored `isAutoPalette`.
                _mapAX.setPalColors(_symbNumModName, cols, true);


                _mapAX.setValue(_symbNumModName, "prj_show_caption", _quantiSymbParam.showCaption ? "T" : "F");
                _mapAX.setValue(_symbNumModName, "prop_title", _quantiSymbParam.captionTitle);
                _mapAX.setValue(_symbNumModName, "caption_font", Param.getCdStringFont(_quantiSymbParam.captionFont));
                _mapAX.setValue(_symbNumModName, "caption_height", _quantiSymbParam.captionSize.ToString());
                _mapAX.setValue(_symbNumModName, "caption_auto_height", _quantiSymbParam.captionAutoSize ? "T" : "F");

                _mapAX.setValue(_symbNumModName, "is_prec_auto", _quantiSymbParam.captionAutoPrec ? "T" : "F");
                _mapAX.setValue(_symbNumModName, "prj_precision_before", _quantiSymbParam.captionPrecBefore.ToString());
                _mapAX.setValue(_symbNumModName, "prj_precision_after", _quantiSymbParam.captionPrecAfter.ToString());
                _mapAX.setValue(_symbNumModName, "has_back_square", _quantiSymbParam.captionBorder ? "T" : "F");

                _mapAX.setValue(_symbNumModName, "col_nb", _quantiSymbParam.columnNumber.ToString());

                // === FILL === //

                _mapAX.setPalColors(_fillNumModName, _quantiFillParam.colors, _quantiFillParam.isAutoPalette);
                // Class count and quantification type go to the quantification module, not the
                // fill module, which mirrors the split in `initParam`.
                _mapAX.setValue(_fillQuantModName, "class_nb", _quantiFillParam.classesCount.ToString());
                _mapAX.setValue(_fillQuantModName, "quant_type", ((Int32)_quantiFillParam.quantification).ToString());
                // Both threshold sets are sent, whichever one the chosen quantification actually
                // uses.
                _mapAX.setThresholds(_fillQuantModName, "auto_thresholds", _quantiFillParam.autoThresholds);
                _mapAX.setThresholds(_fillQuantModName, "user_thresholds", _quantiFillParam.userThresholds);

                // Fill caption settings are written in the same order as the symbol ones, using
                // the fill module's own key names.
                _mapAX.setValue(_fillNumModName, "prj_show_caption", _quantiFillParam.showCaption ? "T" : "F");
                _mapAX.setValue(_fillNumModName, "prj_title_string", _quantiFillParam.captionTitle);
                _mapAX.setValue(_fillNumModName, "caption_font", Param.getCdStringFont(_quantiFillParam.captionFont));
                _mapAX.setValue(_fillNumModName, "caption_height", _quantiFillParam.captionSize.ToString());
                _mapAX.setValue(_fillNumModName, "caption_auto_height", _quantiFillParam.captionAutoSize ? "T" : "F");

                _mapAX.setValue(_fillNumModName, "is_prec_auto", _quantiFillParam.captionAutoPrec ? "T" : "F");
                _mapAX.setValue(_fillNumModName, "prj_precision_before", _quantiFillParam.captionPrecBefore.ToString());
                _mapAX.setValue(_fillNumModName, "prj_precision_after", _quantiFillParam.captionPrecAfter.ToString());
                _mapAX.setValue(_fillNumModName, "caption_text", ((Int32)_quantiFillParam.captionText).ToString());
                _mapAX.setValue(_fillNumModName, "has_back_square", _quantiFillParam.captionBorder ? "T" : "F");

                // Last write before execution; nothing reaches the rendered map until `cd_execute`
                // runs.
                _mapAX.setValue(_fillNumModName, "col_nb", _quantiFillParam.columnNumber.ToString());


                // === EXECUTE === //
                if (execute)
                {
                    // Running the engine only here lets callers batch many changes and pay for one
                    // recalculation.
                    _mapAX.cdax.cd_execute(ref error);

                    // Controls are refreshed from `_mapSizer` before parameters are re-read, so
                    // the re-read values match what is displayed.
                    refreshControls(_mapSizer, null);

                    // The execution or the update leads to modifications of some parameters (like the align box)
                    // so we have to gather them now
                    initParam(); 
                }
            }

            ExcelEventManager.getInstance().app.Cursor = XlMousePointer.xlDefault;

        }


        #region Serialization Utility


        /// <summary>
        /// The base state is written first, then the symbol object, then the fill object; `ReadXml`
        /// must consume them in exactly that order.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            XmlSerializer serializer = new XmlSerializer(typeof(QuantiSymbParam));
            serializer.Serialize(writer, _quantiSymbParam);
            serializer = new XmlSerializer(typeof(QuantiFillParam));
            serializer.Serialize(writer, _quantiFillParam);

        }

        /// <summary>
        /// Reads back in the order `WriteXml` produced. These assignments replace both parameter
        /// fields without touching the engine, so the values reach the map only through a later
        /// `invalidateMap` call.
        /// </summary>
        public override void ReadXml(XmlReader reader)
        {
            base.ReadXml(reader);

            XmlSerializer serializer = new XmlSerializer(typeof(QuantiSymbParam));
            // `as` gives null when the deserialized object is not a `QuantiSymbParam`, which
            // leaves the field null.
            _quantiSymbParam = serializer.Deserialize(reader) as QuantiSymbParam;

            serializer = new XmlSerializer(typeof(QuantiFillParam));
            // Same pattern for the fill parameters; a null result here would break a later
            // `invalidateMap` call.
            _quantiFillParam = serializer.Deserialize(reader) as QuantiFillParam;
        }

        #endregion
    }
}
