/*
 * Declares the import status codes, the roles a data column can take, and the aggregation modes.
 * ColumnTypesCount and AgregTypesCount equal the number of members before them.
 */
namespace DataImport
{
    public enum ErrorCodes
    {
        NONE,
        SUCCESS,
        CANCEL,
        BAD_INIT,
        DB_ERROR,
        BAD_RESULTSET
    };

    public enum ColumnTypes
    {
        Ignore = 0, GeoCodes, States, Counties, ZIP3, ZIP5,
        NumData, FillNumData, SymbNumData,
        QualData, FillQualData, SymbQualData,
        PortionNumData1, PortionNumData2,
        /// <summary>
        /// Values start at 0 with no gaps, so this equals the 14 members before it and can size
        /// per-type arrays.
        /// </summary>
        ColumnTypesCount
    }

    public enum AgregTypes
    {
        Count = 0,
        Sum = 1,
        Mean = 2,
        AgregTypesCount = 3
    }
}
