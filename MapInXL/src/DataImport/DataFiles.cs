/*
 * Looks up tables by name in a DataSet and builds a TempFile from each one it finds, keeping them
 * in fields that read-only properties expose. Two table families are numbered: the names are the
 * ColumnTypes member text followed by a number, starting at 1, read in order up to 10. The fill,
 * symbol and portion tables are looked up once each with the suffix 1. All the work happens in the
 * constructor. An absent table leaves its field null, or makes its list shorter. The numeric
 * header list collects the second column of each numeric and portion table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MapInXL.vo;
using MapInXL.Tools;

namespace DataImport
{
    public class DataFiles
    {
		/// <summary>
		/// Holds the header of each NumData table in order, then those of PortionNumData1 and
		/// PortionNumData2 when they are present. It can therefore hold up to two more entries than
		/// _numDataFiles: three NumData tables plus both portion tables give five headers and three
		/// files.
		/// </summary>
		private List<string> _numDataHeaders = null;

		private List<TempFile> _numDataFiles = null;

		/// <summary>
		/// Stays null when the dataset has no matching table, as do the other single TempFile
		/// fields below.
		/// </summary>
		private TempFile _fillNumDataFile;

		private TempFile _symbNumDataFile;

		private List<TempFile> _qualDataFiles = null;

		private TempFile _fillQualDataFile;

		private TempFile _symbQualDataFile;

		private TempFile _portionNumData1File;

		private TempFile _portionNumData2File;

		private DataSet _dataSet;

		/// <summary>
		/// The tables the files were written from.
		/// </summary>
		internal DataSet dataSet
		{
			get
			{
				return _dataSet;
			}
		}

		internal List<string> numDataHeaders
		{
			get
			{
				return _numDataHeaders;
			}
		}

		internal List<TempFile> numDataFiles
		{
			get
			{
				return _numDataFiles;
			}
		}

		internal TempFile fillNumDataFile
		{
			get
			{
				return _fillNumDataFile;
			}
		}

		internal TempFile symbNumDataFile
		{
			get
			{
				return _symbNumDataFile;
			}
		}

		internal List<TempFile> qualDataFiles
		{
			get
			{
				return _qualDataFiles;
			}
		}

		internal TempFile fillQualDataFile
		{
			get
			{
				return _fillQualDataFile;
			}
		}

		internal TempFile symbQualDataFile
		{
			get
			{
				return _symbQualDataFile;
			}
		}

		internal TempFile portionNumData1File
		{
			get
			{
				return _portionNumData1File;
			}
		}

		internal TempFile portionNumData2File
		{
			get
			{
				return _portionNumData2File;
			}
		}

        public DataFiles(DataSet dataSet)
        {
			
			if (dataSet == null) 
			{
			    throw new Exception("Error DataParam : dataset is null");
			}
			_dataSet = dataSet;

			_numDataFiles = new List<TempFile>();
			_numDataHeaders = new List<string>();
			int numDataId = 1;
			int numTableId;
			// Stops at the first missing number. With NumData1, NumData2 and NumData4 present, the
			// lookup for NumData3 returns -1, so only two files are built; at most ten are read.
			for (; numDataId <= 10 ; numDataId++) 
			{
			    numTableId = dataSet.Tables.IndexOf(ColumnTypes.NumData.ToString() + numDataId);
    			if (numTableId < 0) 
    			{
    				break;
    			}
    			_numDataFiles.Add(new TempFile(dataSet.Tables[numTableId], TypeExtension.NULL));
				// Columns[1] needs every such table to have at least two columns; a table with
				// fewer throws here.
				_numDataHeaders.Add(dataSet.Tables[numTableId].Columns[1].ToString());
			}
			
			// Only the suffix 1 is tried for the single tables, so a table named with 2 or higher
			// is ignored.
			numTableId = dataSet.Tables.IndexOf(ColumnTypes.FillNumData.ToString() + 1);
    		if (numTableId >= 0) 
    		{
    			_fillNumDataFile = new TempFile(dataSet.Tables[numTableId], TypeExtension.NULL);
    		}
			
    		numTableId = dataSet.Tables.IndexOf(ColumnTypes.SymbNumData.ToString() + 1);
    		if (numTableId >= 0) 
    		{
    			_symbNumDataFile = new TempFile(dataSet.Tables[numTableId], TypeExtension.NULL);
    		}
    		
			numTableId = dataSet.Tables.IndexOf(ColumnTypes.PortionNumData1.ToString() + 1);
    		if (numTableId >= 0) 
    		{
    			_portionNumData1File = new TempFile(dataSet.Tables[numTableId], TypeExtension.NULL);
    			// Portion headers always go after all the numbered headers, never between them.
    			_numDataHeaders.Add(dataSet.Tables[numTableId].Columns[1].ToString());
    		}
    		
			numTableId = dataSet.Tables.IndexOf(ColumnTypes.PortionNumData2.ToString() + 1);
    		if (numTableId >= 0) 
    		{
    			_portionNumData2File = new TempFile(dataSet.Tables[numTableId], TypeExtension.NULL);
    			_numDataHeaders.Add(dataSet.Tables[numTableId].Columns[1].ToString());
    		}
			
			_qualDataFiles = new List<TempFile>();
			numDataId = 1;
			// Uses the same first-gap rule and cap of ten as the numeric loop, but collects no
			// headers for these tables.
			for (; numDataId <= 10 ; numDataId++) 
			{
			    numTableId = dataSet.Tables.IndexOf(ColumnTypes.QualData.ToString() + numDataId);
    			if (numTableId < 0) 
    			{
    				break;
    			}
    			_qualDataFiles.Add(new TempFile(dataSet.Tables[numTableId], TypeExtension.NULL));
			}

			numTableId = dataSet.Tables.IndexOf(ColumnTypes.FillQualData.ToString() + 1);
    		if (numTableId >= 0) 
    		{
    			_fillQualDataFile = new TempFile(dataSet.Tables[numTableId], TypeExtension.NULL);
    		}
			
    		numTableId = dataSet.Tables.IndexOf(ColumnTypes.SymbQualData.ToString() + 1);
    		if (numTableId >= 0) 
    		{
    			_symbQualDataFile = new TempFile(dataSet.Tables[numTableId], TypeExtension.NULL);
    		}
        }
    }
}
