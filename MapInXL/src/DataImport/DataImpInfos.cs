namespace DataImport
{
    /// <summary>
    /// What the import wizard gathered: the worksheet column of the ids and of each kind of data
    /// (indexes from 0, with their names), whether the first row holds headers, and how rows of
    /// a same area are combined and rolled up into the map's areas.
    /// </summary>
    public class DataImpInfos
    {
        public int colIdIdx;
        public string colIdStr = "";
        /// <summary>
        /// The kind of the ids, a ColumnTypes name (GeoCodes, States, Counties, ZIP3, ZIP5).
        /// </summary>
        public string colIdType = "";

        public int numDataCount;
        public int fillNumDataCount;
        public int symbNumDataCount;
        public int qualDataCount;
        public int fillQualDataCount;
        public int symbQualDataCount;
        public int portionNumData1Count;
        public int portionNumData2Count;

        public int[] colNumData;
        public string[] colNumDataStr;
        public int[] colFillNumData;
        public string[] colFillNumDataStr;
        public int[] colSymbNumData;
        public string[] colSymbNumDataStr;
        public int[] colQualData;
        public string[] colQualDataStr;
        public int[] colFillQualData;
        public string[] colFillQualDataStr;
        public int[] colSymbQualData;
        public string[] colSymbQualDataStr;
        public int[] colPortionNumData1;
        public string[] colPortionNumData1Str;
        public int[] colPortionNumData2;
        public string[] colPortionNumData2Str;

        public bool hasHeader;
        /// <summary>
        /// Several rows give the same id.
        /// </summary>
        public bool needAgregIds;
        /// <summary>
        /// The ids are areas of a finer level, rolled up into the map's areas through the table
        /// agregFromTable + mapTable.
        /// </summary>
        public bool needAgregGeo;
        public string mapTable = "";
        public string agregFromTable = "";

        /// <summary>
        /// By worksheet column: 0 counts rows, 1 sums, 2 gives the mean (AgregTypes).
        /// </summary>
        public int[] colAgregIdx;
        public string[] colAgregStr;
    }
}
