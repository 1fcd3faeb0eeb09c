/*
 * Imports a block of worksheet strings into a DataSet of two-column tables, each holding an id and
 * a value, with one table per chosen column, and then wraps that DataSet in DataFiles. getData
 * shows a wizard, copies the user's column choices into the shared DataImpInfos and calls
 * computeData; a caller that already holds filled DataImpInfos can call computeData directly with
 * a selection. computeData checks that every chosen column exists, builds the numeric tables
 * through updateDSNumData, which merges rows sharing an id and can regroup ids through a database
 * mapping table, and copies qualitative columns row by row. getFormatedId normalizes ids the same
 * way on both paths.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Collections.Generic;

namespace DataImport
{
    /// <summary>
    /// Main class for managing the data import process.
    /// It builds a set of tables with the results of the processing which allow loading them in the datagrid.
    /// </summary>
    ///
    public class DataImp
    {
        // Maximum number of data rows in DB import
        private const int MAXROWS = 65000;

        // Maximum number of data cols in DB import
        private const int MAXCOLS = 255;

        // Resulting set of tables
        private DataSet _result;

        // Input data files structure to be build from resulting set of tables
        private DataFiles _dataFiles;

        // Spatial object
        private MapInXL.vo.Geogr geogr;

        // Scenario info
        private MapInXL.ui.TypeScenario scenario;

        // Working data selection
        private MapInXL.vo.Selection selection;

        // Gathered information about the data import process, among others:
        // - which columns are data start in Excel working sheet
        // - patterns for interpreting strings in working sheet as numbers
        // - does the data needs aggregation
        // - map to be used for aggregation
        // - direction of aggregation
        private DataImpInfos _dataImpInfos;

        /// <summary>
        /// Set at the end of getData: true only when the wizard was confirmed and computeData
        /// returned SUCCESS, false after a cancel, an error code or an exception.
        /// </summary>
        private bool wizardOk;

        /// <summary>
        /// Besides getData, callers can also overwrite this flag through the setter.
        /// </summary>
        public bool WizardOK {
            get { return wizardOk; }
            set { wizardOk = value; }
        }

        /// <summary>
        /// Resulting set of tables
        /// </summary>
        public DataSet result { get { return _result;} }

        /// <summary>
        /// Input data files structure to be build from resulting set of tables
        /// </summary>
        public DataFiles dataFiles { get { return _dataFiles; } }

        /// <summary>
        /// Gathered information about the data import process, among others:
        /// - which columns are data start in Excel working sheet
        /// - patterns for interpreting strings in working sheet as numbers
        /// - does the data needs aggregation
        /// - map to be used for aggregation
        /// - direction of aggregation
        /// </summary>
        public DataImpInfos dataImpInfos { get { return _dataImpInfos; } }

        /// <summary>
        /// Constructor
        /// </summary>
        /// Create empty process information structure. This structure will be filled interactively
        /// by user through a wizard executing on "getData()".
        public DataImp()
        {
            // The empty DataImpInfos is filled by getData from the wizard pages, or reset to zero
            // counts if the user cancels.
            _dataImpInfos = new DataImpInfos();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataInfos">Information about the data import process.</param>
        public DataImp(DataImpInfos dataInfos)
        {
            // With ready-made infos the wizard can be skipped by calling computeData(sel)
            // directly; geogr and scenario then stay unset, and a selection must be passed or
            // computeData returns BAD_INIT.
            _dataImpInfos = dataInfos;
        }

        /// <summary>
        /// Main process method, it gets from interactive user dialog the data import process pattern and then
        /// computes the operation.
        /// </summary>
        /// <param name="ageogr">Current geographical reference</param>
        /// <param name="ascenario">Scenario the data are related to</param>
        /// <param name="asel">Selection corresponding to the imported data</param>
        public ErrorCodes getData(MapInXL.vo.Geogr ageogr, MapInXL.ui.TypeScenario ascenario, MapInXL.vo.Selection asel)
        {
            // Starts true so that wizardOk stays false on every path except a successful
            // computation.
            bool cancel = true;
            ErrorCodes errCode = ErrorCodes.NONE;
            // Kept in fields because computeData, updateDSNumData and the wizard all read the
            // selection from here rather than from parameters.
            geogr = ageogr;
            scenario = ascenario;
            selection = asel;

            DataWizard dataWizard = new DataWizard();
            dataWizard.init(geogr, scenario, selection);

            // ShowDialog blocks until the user closes the wizard; only DialogResult.OK leads to a
            // computation, and every other result takes the reset branch.
            DialogResult dr = dataWizard.ShowDialog();

            if (dr == DialogResult.OK)
            {
                // Pages are taken by position, so the wizard must keep ColTypePage first and
                // AgregPage second; with another order the as-casts yield null and the property
                // reads below throw.
                ColTypePage cPage = (dataWizard.Pages[0] as ColTypePage);
                AgregPage aPage = (dataWizard.Pages[1] as AgregPage);
                IdTextPage iPage = (dataWizard.Pages[2] as IdTextPage);

                // Each count copied here bounds a loop over the matching column array in
                // computeData, so a count must never exceed the length of its array.
                _dataImpInfos.colIdIdx = cPage.colIdIdx;
                _dataImpInfos.colIdStr = cPage.colIdStr;
                _dataImpInfos.colIdType = cPage.colIdType;
                _dataImpInfos.numDataCount = cPage.numDataCount;
                _dataImpInfos.fillNumDataCount = cPage.fillNumDataCount;
                _dataImpInfos.symbNumDataCount = cPage.symbNumDataCount;
                _dataImpInfos.qualDataCount = cPage.qualDataCount;
                _dataImpInfos.fillQualDataCount = cPage.fillQualDataCount;
                _dataImpInfos.symbQualDataCount = cPage.symbQualDataCount;
                _dataImpInfos.portionNumData1Count = cPage.portionNumData1Count;
                _dataImpInfos.portionNumData2Count = cPage.portionNumData2Count;
                _dataImpInfos.colNumData = cPage.colNumData;
                _dataImpInfos.colNumDataStr = cPage.colNumDataStr;
                _dataImpInfos.colFillNumData = cPage.colFillNumData;
                _dataImpInfos.colFillNumDataStr = cPage.colFillNumDataStr;
                _dataImpInfos.colSymbNumData = cPage.colSymbNumData;
                _dataImpInfos.colSymbNumDataStr = cPage.colSymbNumDataStr;
                _dataImpInfos.colQualData = cPage.colQualData;
                _dataImpInfos.colQualDataStr = cPage.colQualDataStr;
                _dataImpInfos.colFillQualData = cPage.colFillQualData;
                _dataImpInfos.colFillQualDataStr = cPage.colFillQualDataStr;
                _dataImpInfos.colSymbQualData = cPage.colSymbQualData;
                _dataImpInfos.colSymbQualDataStr = cPage.colSymbQualDataStr;
                _dataImpInfos.colPortionNumData1 = cPage.colPortionNumData1;
                _dataImpInfos.colPortionNumData1Str = cPage.colPortionNumData1Str;
                _dataImpInfos.colPortionNumData2 = cPage.colPortionNumData2;
                _dataImpInfos.colPortionNumData2Str = cPage.colPortionNumData2Str;
                _dataImpInfos.hasHeader = cPage.hasHeadersBox.Checked;
                _dataImpInfos.needAgregIds = cPage.needAgregIds;
                _dataImpInfos.needAgregGeo = cPage.needAgregGeo;
                _dataImpInfos.mapTable = cPage.mapTable;
                _dataImpInfos.agregFromTable = cPage.agregFromTable;

                // colAgregIdx is indexed by worksheet column index (colNumData[j]), not by the
                // position of the column in its list, so it must be at least as long as the
                // highest chosen column plus one.
                _dataImpInfos.colAgregIdx = aPage.colAgregIdx;
                _dataImpInfos.colAgregStr = aPage.colAgregStr;

                // Any exception from the computation, including a failed read of the mapping table
                // in updateDSNumData, becomes DB_ERROR and is reported as a DB_CONNECT_ERROR.
                try
                {
                    errCode = computeData();
                }
                catch (Exception e)
                {
                    errCode = ErrorCodes.DB_ERROR;
                    MapInXL.ExceptionManager.catchManager(e, MapInXL.ExceptionManager.eType.DB_CONNECT_ERROR);
                }

                // BAD_INIT and BAD_RESULTSET also leave cancel true, so wizardOk reports only full
                // success.
                if (errCode == ErrorCodes.SUCCESS) cancel = false;

            }
            else
            {
                // After a cancel every count is zero and every array is null, so a later
                // computeData runs none of its column loops and no earlier choices remain.
                _dataImpInfos.colIdIdx = 0;
                _dataImpInfos.colIdStr = "";
                _dataImpInfos.colIdType = "";
                _dataImpInfos.numDataCount = 0;
                _dataImpInfos.fillNumDataCount = 0;
                _dataImpInfos.symbNumDataCount = 0;
                _dataImpInfos.qualDataCount = 0;
                _dataImpInfos.fillQualDataCount = 0;
                _dataImpInfos.symbQualDataCount = 0;
                _dataImpInfos.portionNumData1Count = 0;
                _dataImpInfos.portionNumData2Count = 0;

                _dataImpInfos.colNumData = null;
                _dataImpInfos.colNumDataStr = null;
                _dataImpInfos.colFillNumData = null;
                _dataImpInfos.colFillNumDataStr = null;
                _dataImpInfos.colSymbNumData = null;
                _dataImpInfos.colSymbNumDataStr = null;

                _dataImpInfos.colQualData = null;
                _dataImpInfos.colQualDataStr = null;
                _dataImpInfos.colFillQualData = null;
                _dataImpInfos.colFillQualDataStr = null;
                _dataImpInfos.colSymbQualData = null;
                _dataImpInfos.colSymbQualDataStr = null;

                _dataImpInfos.colPortionNumData1 = null;
                _dataImpInfos.colPortionNumData1Str = null;
                _dataImpInfos.colPortionNumData2 = null;
                _dataImpInfos.colPortionNumData2Str = null;

                _dataImpInfos.hasHeader = false;
                _dataImpInfos.needAgregIds = false;
                _dataImpInfos.needAgregGeo = false;
                _dataImpInfos.mapTable = "";
                _dataImpInfos.agregFromTable = "";

                _dataImpInfos.colAgregIdx = null;
                _dataImpInfos.colAgregStr = null;

                errCode = ErrorCodes.CANCEL;
            }

            // A form shown with ShowDialog is not disposed when it closes, so it is released here
            // once its page values have been copied.
            dataWizard.Dispose();

            wizardOk = (!cancel);

            return errCode;
        }

        /// <summary>
        /// Main process method, it computes a set of tables with the results of the processing.
        /// </summary>
        public ErrorCodes computeData(MapInXL.vo.Selection sel=null)
        {
            DataTable dataTable;
            DataRow wDataRow;
            long i;
            int j;
            int maxCol = 0;

            // Cleared first, so after BAD_INIT result is null. After BAD_RESULTSET it still holds
            // the tables that were built.
            _result = null;
            ErrorCodes errCode = ErrorCodes.NONE;

            // Without sel, the selection stored by getData or by an earlier call is reused.
            if (sel!=null)
            {
                selection = sel;
            }

            // maxCol becomes the highest worksheet column index referenced by the id column or by
            // any chosen data column.
            if (_dataImpInfos.colIdIdx > maxCol) maxCol = _dataImpInfos.colIdIdx;
            for (j = 0; j < _dataImpInfos.numDataCount; j++)
            {
                if (_dataImpInfos.colNumData[j] > maxCol) maxCol = _dataImpInfos.colNumData[j];
            }
            for (j = 0; j < _dataImpInfos.fillNumDataCount; j++)
            {
                if (_dataImpInfos.colFillNumData[j] > maxCol) maxCol = _dataImpInfos.colFillNumData[j];
            }
            for (j = 0; j < _dataImpInfos.symbNumDataCount; j++)
            {
                if (_dataImpInfos.colSymbNumData[j] > maxCol) maxCol = _dataImpInfos.colSymbNumData[j];
            }
            for (j = 0; j < _dataImpInfos.qualDataCount; j++)
            {
                if (_dataImpInfos.colQualData[j] > maxCol) maxCol = _dataImpInfos.colQualData[j];
            }
            for (j = 0; j < _dataImpInfos.fillQualDataCount; j++)
            {
                if (_dataImpInfos.colFillQualData[j] > maxCol) maxCol = _dataImpInfos.colFillQualData[j];
            }
            for (j = 0; j < _dataImpInfos.symbQualDataCount; j++)
            {
                if (_dataImpInfos.colSymbQualData[j] > maxCol) maxCol = _dataImpInfos.colSymbQualData[j];
            }
            for (j = 0; j < _dataImpInfos.portionNumData1Count; j++)
            {
                if (_dataImpInfos.colPortionNumData1[j] > maxCol) maxCol = _dataImpInfos.colPortionNumData1[j];
            }
            for (j = 0; j < _dataImpInfos.portionNumData2Count; j++)
            {
                if (_dataImpInfos.colPortionNumData2[j] > maxCol) maxCol = _dataImpInfos.colPortionNumData2[j];
            }

            // GetLength(1) is the number of worksheet columns and GetLength(0) the number of rows.
            // Example: id in column 0 and numeric data in columns 3 and 7 give maxCol 7, so at
            // least 8 columns are needed and a 7-column selection returns BAD_INIT.
            if ((selection != null) && (selection.dataStr.GetLength(1) > maxCol))
            {
                // Tables are added in a fixed order, the five numeric kinds first and then the
                // qualitative ones, each named after its enum member plus a 1-based index, such as
                // NumData1 and NumData2.
                _result = new DataSet("MyDataSet");

                // Numeric kinds go through updateDSNumData, which merges rows that share an id;
                // the qualitative kinds below keep every row.
                updateDSNumData(_dataImpInfos.numDataCount, ColumnTypes.NumData, _dataImpInfos.colNumDataStr,
                                        _dataImpInfos.colNumData);

                updateDSNumData(_dataImpInfos.fillNumDataCount, ColumnTypes.FillNumData, _dataImpInfos.colFillNumDataStr,
                                        _dataImpInfos.colFillNumData);

                updateDSNumData(_dataImpInfos.symbNumDataCount, ColumnTypes.SymbNumData, _dataImpInfos.colSymbNumDataStr,
                                        _dataImpInfos.colSymbNumData);

                updateDSNumData(_dataImpInfos.portionNumData1Count, ColumnTypes.PortionNumData1, _dataImpInfos.colPortionNumData1Str,
                                        _dataImpInfos.colPortionNumData1);

                updateDSNumData(_dataImpInfos.portionNumData2Count, ColumnTypes.PortionNumData2, _dataImpInfos.colPortionNumData2Str,
                                        _dataImpInfos.colPortionNumData2);

                // Qualitative values are copied verbatim as strings: no parsing and no merging,
                // and duplicate or empty ids each keep their own row.
                for (j = 0; j < _dataImpInfos.qualDataCount; j++)
                {
                    dataTable = _result.Tables.Add(ColumnTypes.QualData.ToString() + (j + 1));
                    // The id header and the data header become column names in the same table, so
                    // they must differ or Columns.Add throws a DuplicateNameException.
                    dataTable.Columns.Add(_dataImpInfos.colIdStr, typeof(System.String));
                    dataTable.Columns.Add(_dataImpInfos.colQualDataStr[j], typeof(System.String));

                    // When hasHeader is set, row 0 holds the headers and is skipped.
                    for (i = (_dataImpInfos.hasHeader ? 1 : 0); i < selection.dataStr.GetLength(0); i++)
                    {
                        wDataRow = dataTable.NewRow();
                        wDataRow[_dataImpInfos.colIdStr] = getFormatedId(selection.dataStr[i, _dataImpInfos.colIdIdx]);
                        wDataRow[_dataImpInfos.colQualDataStr[j]] = selection.dataStr[i, _dataImpInfos.colQualData[j]];
                        dataTable.Rows.Add(wDataRow);
                    }
                }
                for (j = 0; j < _dataImpInfos.fillQualDataCount; j++)
                {
                    dataTable = _result.Tables.Add(ColumnTypes.FillQualData.ToString() + (j + 1));
                    dataTable.Columns.Add(_dataImpInfos.colIdStr, typeof(System.String));
                    dataTable.Columns.Add(_dataImpInfos.colFillQualDataStr[j], typeof(System.String));

                    for (i = (_dataImpInfos.hasHeader ? 1 : 0); i < selection.dataStr.GetLength(0); i++)
                    {
                        wDataRow = dataTable.NewRow();
                        wDataRow[_dataImpInfos.colIdStr] = getFormatedId(selection.dataStr[i, _dataImpInfos.colIdIdx]);
                        wDataRow[_dataImpInfos.colFillQualDataStr[j]] = selection.dataStr[i, _dataImpInfos.colFillQualData[j]];
                        dataTable.Rows.Add(wDataRow);
                    }
                }
                for (j = 0; j < _dataImpInfos.symbQualDataCount; j++)
                {
                    dataTable = _result.Tables.Add(ColumnTypes.SymbQualData.ToString() + (j + 1));
                    dataTable.Columns.Add(_dataImpInfos.colIdStr, typeof(System.String));
                    dataTable.Columns.Add(_dataImpInfos.colSymbQualDataStr[j], typeof(System.String));

                    for (i = (_dataImpInfos.hasHeader ? 1 : 0); i < selection.dataStr.GetLength(0); i++)
                    {
                        wDataRow = dataTable.NewRow();
                        wDataRow[_dataImpInfos.colIdStr] = getFormatedId(selection.dataStr[i, _dataImpInfos.colIdIdx]);
                        wDataRow[_dataImpInfos.colSymbQualDataStr[j]] = selection.dataStr[i, _dataImpInfos.colSymbQualData[j]];
                        dataTable.Rows.Add(wDataRow);
                    }
                }
                // Any failure while building DataFiles from the tables is turned into
                // BAD_RESULTSET instead of propagating.
                try
                {
                    _dataFiles = new DataFiles(_result);
                }
                catch (Exception)
                {
                    _dataFiles = null;
                }

                if (_dataFiles != null)
                {
                    errCode = ErrorCodes.SUCCESS;
                }
                else
                {
                    errCode = ErrorCodes.BAD_RESULTSET;
                }

            }
            else
            {
                errCode = ErrorCodes.BAD_INIT;
            }

            return errCode;
        }

        /// <summary>
        /// Adds one id/value table per numeric column of one kind. In a first pass it merges rows
        /// by formatted id according to the aggregation type, then it optionally regroups ids
        /// through a database mapping table, divides means, and writes one row per remaining key.
        /// </summary>
        private void updateDSNumData(int numDataCount, ColumnTypes colType, String[] colNumDataStr,
                                        int[] colNumData)
        {
            DataTable dataTable;
            DataRow wDataRow;
            long i;
            int wCount=0, j;
            string curId = "";
            double curVal = 0;
            double tVal = 0;
            bool bolErrVal = false;
            string idG1 = "";
            System.Collections.Hashtable id2val;
            System.Collections.Hashtable id2count;

            // j walks the chosen columns of this kind; colNumDataStr[j] names the value column and
            // colNumData[j] is its worksheet index.
            for (j = 0; j < numDataCount; j++)
            {
                dataTable = _result.Tables.Add(colType.ToString() + (j + 1));
                dataTable.Columns.Add(_dataImpInfos.colIdStr, typeof(System.String));
                dataTable.Columns.Add(colNumDataStr[j], typeof(System.String));

                // id2val holds the running value per id and id2count the number of rows counted
                // for it. Count values are boxed as int and Mean or Sum values as double; every
                // later unboxing cast must match that type exactly or it throws
                // InvalidCastException.
                id2val = new System.Collections.Hashtable();
                id2count = new System.Collections.Hashtable();

                // Header handling is the same as for the qualitative tables: row 0 is skipped when
                // hasHeader is set.
                for (i = (_dataImpInfos.hasHeader ? 1 : 0); i < selection.dataStr.GetLength(0); i++)
                {
                    curId = getFormatedId(selection.dataStr[i, _dataImpInfos.colIdIdx]);
                    // Rows whose formatted id is empty are ignored entirely.
                    if (curId.Length > 0)
                    {
                        // The first row with a given id creates its entries; later rows fall into
                        // the accumulate branch further down.
                        if (!id2val.ContainsKey(curId))
                        {
                            try
                            {
                                // double.Parse follows the current culture's number format; empty
                                // or non-numeric cells throw and are only flagged here, not
                                // reported.
                                curVal = double.Parse(selection.dataStr[i, colNumData[j]]);
                                bolErrVal = false;
                            }
                            catch (Exception)
                            {
                                bolErrVal = true;
                            }
                            if (!bolErrVal)
                            {
                                id2count.Add(curId, 1);
                                // The aggregation type is looked up by the worksheet column index,
                                // so colAgregIdx must be non-null whenever either aggregation flag
                                // is set.
                                if (_dataImpInfos.needAgregIds || _dataImpInfos.needAgregGeo)
                                {
                                    if (_dataImpInfos.colAgregIdx[colNumData[j]] == (int)AgregTypes.Count)
                                    {
                                        // Count starts at 1 for the first row of the id, whatever
                                        // the cell's value.
                                        id2val.Add(curId, 1);
                                    }
                                    else if (_dataImpInfos.colAgregIdx[colNumData[j]] == (int)AgregTypes.Mean)
                                    {
                                        id2val.Add(curId, curVal);
                                    }
                                    else if (_dataImpInfos.colAgregIdx[colNumData[j]] == (int)AgregTypes.Sum)
                                    {
                                        id2val.Add(curId, curVal);
                                    }
                                }
                                else
                                {
                                    // Without aggregation the value is stored as is, but later
                                    // rows with the same id are still added to it. Example: rows
                                    // A=2 and A=3 give A=5.
                                    id2val.Add(curId, curVal);
                                }
                            }
                            else
                            {
                                // A non-numeric first value is recorded only under Count.
                                // Otherwise the id stays absent, so a later row with the same id
                                // is handled as its first row.
                                if ((_dataImpInfos.needAgregIds || _dataImpInfos.needAgregGeo) && (_dataImpInfos.colAgregIdx[colNumData[j]] == (int)AgregTypes.Count))
                                {
                                    id2val.Add(curId, 1);
                                    id2count.Add(curId, 1);
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                curVal = double.Parse(selection.dataStr[i, colNumData[j]]);
                                bolErrVal = false;
                            }
                            catch (Exception)
                            {
                                bolErrVal = true;
                            }
                            if (!bolErrVal)
                            {
                                // The row count is raised for every parsed value; Mean uses it
                                // later as the divisor.
                                wCount = (int)id2count[curId];
                                wCount++;
                                id2count[curId] = wCount;
                                if (_dataImpInfos.needAgregIds || _dataImpInfos.needAgregGeo)
                                {
                                    if (_dataImpInfos.colAgregIdx[colNumData[j]] == (int)AgregTypes.Count)
                                    {
                                        wCount = (int)id2val[curId];
                                        wCount++;
                                        id2val[curId] = wCount;
                                    }
                                    else if (_dataImpInfos.colAgregIdx[colNumData[j]] == (int)AgregTypes.Mean)
                                    {
                                        // Mean keeps only the running sum here; the division by
                                        // id2count happens after all rows are read.
                                        tVal = (double)id2val[curId];
                                        curVal += tVal;
                                        id2val[curId] = curVal;

                                    }
                                    else if (_dataImpInfos.colAgregIdx[colNumData[j]] == (int)AgregTypes.Sum)
                                    {
                                        tVal = (double)id2val[curId];
                                        curVal += tVal;
                                        id2val[curId] = curVal;
                                    }
                                }
                                else
                                {
                                    // Same summing as in the first-row branch when no aggregation
                                    // is requested.
                                    tVal = (double)id2val[curId];
                                    curVal += tVal;
                                    id2val[curId] = curVal;
                                }
                            }
                            else
                            {
                                // Under Count, rows whose value does not parse still count.
                                // Example: A="5" and A="n/a" give A=2.
                                if ((_dataImpInfos.needAgregIds || _dataImpInfos.needAgregGeo) && (_dataImpInfos.colAgregIdx[colNumData[j]] == (int)AgregTypes.Count))
                                {
                                    wCount = (int)id2val[curId];
                                    wCount++;
                                    id2val[curId] = wCount;
                                    wCount = (int)id2count[curId];
                                    wCount++;
                                    id2count[curId] = wCount;
                                }
                            }
                        }
                    }
                }

                // Geographic aggregation rewrites the per-id results to group ids read from a
                // mapping table in the import database.
                if (_dataImpInfos.needAgregGeo)
                {
                    SqlCeCommand cIds1Map;
                    SqlCeDataReader dbReader2;
                    string Id1 = "";
                    string Id2 = "";
                    string idG = "";
                    System.Collections.Hashtable Id1Id2Hash = new System.Collections.Hashtable();
                    System.Collections.Hashtable idG2val = new System.Collections.Hashtable();
                    System.Collections.Hashtable idG2count = new System.Collections.Hashtable();
                    DataImpDB curConnectDB = new DataImpDB();
                    // The mapping table name is the concatenation of agregFromTable and mapTable.
                    idG1 = _dataImpInfos.agregFromTable + _dataImpInfos.mapTable;
                    try
                    {
                        curConnectDB.openConnection();

                        // Doubling each ']' keeps the name inside one bracket-quoted identifier,
                        // so it cannot end the quoted name early.
                        cIds1Map = new SqlCeCommand("SELECT id1,id2 FROM [" + idG1.Replace("]", "]]") + "]", curConnectDB.con);
                        dbReader2 = cIds1Map.ExecuteReader();
                        while (dbReader2.Read())
                        {
                            Id1 = dbReader2.GetString(0);
                            Id2 = dbReader2.GetString(1);
                            // If an id1 appears more than once in the mapping table, only its
                            // first id2 is used.
                            if (!Id1Id2Hash.ContainsKey(Id1)) Id1Id2Hash.Add(Id1, Id2);
                        }
                        dbReader2.Close();
                        cIds1Map.Dispose();
                    }
                    catch (Exception e)
                    {
                        throw (e);
                    }
                    finally
                    {
                        // The connection is closed whether or not the read fails; the exception is
                        // rethrown and getData turns it into DB_ERROR.
                        curConnectDB.closeConnection();
                    }
                    // Ids with no row in the mapping table are dropped from the result.
                    foreach (System.Collections.DictionaryEntry idVal in id2val)
                    {
                        idG = (string)Id1Id2Hash[idVal.Key];
                        if (idG != null)
                        {
                            if (!idG2val.ContainsKey(idG))
                            {
                                // The group count counts member ids, not worksheet rows.
                                idG2count.Add(idG, 1);
                                if (_dataImpInfos.colAgregIdx[colNumData[j]] == (int)AgregTypes.Count)
                                {
                                    idG2val.Add(idG, (int)idVal.Value);
                                }
                                else if (_dataImpInfos.colAgregIdx[colNumData[j]] == (int)AgregTypes.Mean)
                                {
                                    idG2val.Add(idG, (double)idVal.Value);
                                }
                                else if (_dataImpInfos.colAgregIdx[colNumData[j]] == (int)AgregTypes.Sum)
                                {
                                    idG2val.Add(idG, (double)idVal.Value);
                                }

                            }
                            else
                            {
                                wCount = (int)idG2count[idG];
                                wCount++;
                                idG2count[idG] = wCount;

                                if (_dataImpInfos.colAgregIdx[colNumData[j]] == (int)AgregTypes.Count)
                                {
                                    // Count totals of the member ids are added as ints. curVal is
                                    // a double only while adding, and the total is stored back as
                                    // an int so the unboxing casts stay consistent.
                                    curVal = (int)idG2val[idG];
                                    curVal += (int)idVal.Value;
                                    idG2val[idG] = (int)curVal;
                                }
                                else if (_dataImpInfos.colAgregIdx[colNumData[j]] == (int)AgregTypes.Mean)
                                {
                                    // Mean adds up the member ids' raw sums. Example: id A with
                                    // rows 2 and 4 (sum 6) and id B with row 3, both mapped to G,
                                    // give 9 with count 2, so G becomes 4.5 after the division.
                                    curVal=(double)idG2val[idG];
                                    curVal += (double)idVal.Value;
                                    idG2val[idG]=curVal;
                                }
                                else if (_dataImpInfos.colAgregIdx[colNumData[j]] == (int)AgregTypes.Sum)
                                {
                                    curVal=(double)idG2val[idG];
                                    curVal += (double)idVal.Value;
                                    idG2val[idG]=curVal;
                                }
                            }
                        }
                    }
                    // From here on the group ids replace the original ids for the mean step and
                    // the output.
                    id2val = idG2val;
                    id2count = idG2count;

                }
                List<string> ids;
                // The division depends only on colAgregIdx being non-null and set to Mean for this
                // column, not on the aggregation flags.
                if ((_dataImpInfos.colAgregIdx != null) && (_dataImpInfos.colAgregIdx[colNumData[j]] == (int)AgregTypes.Mean))
                {
                    // Keys are copied first because assigning through the Hashtable indexer while
                    // enumerating the same table makes the enumerator throw.
                    ids = new List<string>();
                    foreach (System.Collections.DictionaryEntry idVal in id2val) ids.Add(idVal.Key.ToString());
                    foreach(string id in ids) {
                        curVal = (double)id2val[id];
                        wCount = (int)id2count[id];
                        // Values counted once are already their own mean. Example: sum 6 over 2
                        // rows becomes 3.
                        if (wCount > 1)
                        {
                            curVal /= wCount;
                            id2val[id] = curVal;
                        }
                    }
                }
                // One output row per key, in the Hashtable's unspecified order. Values are written
                // with ToString, so doubles use the current culture's format.
                foreach (System.Collections.DictionaryEntry idVal in id2val)
                {
                    wDataRow = dataTable.NewRow();
                    wDataRow[_dataImpInfos.colIdStr] = (string)idVal.Key;
                    bolErrVal = false;
                    if (!bolErrVal)
                    {
                        wDataRow[colNumDataStr[j]] = idVal.Value.ToString();
                    }
                    else
                    {
                        wDataRow[colNumDataStr[j]] = "----";
                    }
                    dataTable.Rows.Add(wDataRow);
                }
            }

        }

        /// <summary>
        /// Normalizes an id by uppercasing and trimming it, mapping state names to ids when the id
        /// column type is states, and keeping only the part before the first '-'. Example: " ab-12
        /// " becomes "AB-12" and then "AB".
        /// </summary>
        private string getFormatedId(string curid)
        {
            string[] s = null;

            // A null cell makes ToUpper throw a NullReferenceException, so every id cell read from
            // the selection must be a string.
            curid = curid.ToUpper();
            curid = curid.Trim();

            // The lookup happens after uppercasing and trimming, so statesNames2ids keys must be
            // uppercase names without surrounding spaces.
            if ((_dataImpInfos.colIdType == ColTypePage.wizDatImpColTypeStates) && (curid.Length > 0) &&
                    DataImpDB.statesNames2ids.ContainsKey(curid))
                curid = (string)DataImpDB.statesNames2ids[curid];

            // The dash split runs after the state mapping, so a mapped id containing '-' is also
            // cut at its first dash.
            if ((curid.Length > 0) && curid.Contains("-"))
            {
                s = curid.Split('-');
                curid = s[0];
                curid = curid.Trim();
            }

            return curid;
        }
    }
}
