/*
 * Loads lookup data from a SQL Server Compact database file and holds fixed tables that turn one
 * map choice index into map identifiers, data names, decoration names and display labels. Callers
 * open a connection with openConnection, use con, and then call closeConnection. The state-name
 * lookup runs this sequence itself on first access and caches its result for the rest of the
 * process.
 */
using System.Data.SqlServerCe;
using System;
using System.Collections;


namespace DataImport
{
    class DataImpDB
    {
        /// <summary>
        /// Cache behind statesNames2ids, shared by every instance; it stays null until the first
        /// read.
        /// </summary>
        private static Hashtable _statesNames2ids = null;
        /// <summary>
        /// The four arrays are parallel, 17 entries each, and are read with one shared index; entry
        /// 0 is a placeholder. Index 6, for example, gives map id USA_states, data USA_west_states,
        /// decoration USA_west and label West of USA by states.
        /// </summary>
        public static string[] enum2mapIds = {"null","CustomMap","WorldContinents","WorldCountries","USA_states","USA_states","USA_states","USA_states","USA_states",
                                             "USA_states","USA_counties","USA_counties","USA_counties","USA_counties","USA_counties","USA_ZIP3","USA_ZIP5"};
        public static string[] enum2mapData = {"null","CustomMap","WorldContinents","WorldCountries","USA_states","USA_states_cart_east","USA_west_states","USA_midwest_states",
                                                  "USA_northeast_states","USA_south_states","USA_counties","USA_west_counties","USA_midwest_counties","USA_northeast_counties",
                                                  "USA_south_counties","USA_ZIP3_","USA_ZIP5_"};
        public static string[] enum2mapDeco = {"null","CustomMap","World","WorldContinents","USA","USA","USA_west","USA_midwest","USA_northeast",
                                                  "USA_south","USA_states","USA_west_states","USA_midwest_states","USA_northeast_states","USA_south_states",
                                                  "USA_ZIP3_d","USA_ZIP5_d"};
        public static string[] enum2localenMap = {"","Custom","World by continents","World by countries","USA by states","USA by states detailled east","West of USA by states","Midwest of USA by states",
                                                     "Northeast of USA by states","South of USA by states","USA by counties","West of USA by counties","Midwest of USA by counties",
                                                     "Northeast of USA by counties","South of USA by counties","USA by ZIP3","USA by ZIP5"};
        private string conString;
        private SqlCeConnection _con;

        /// <summary>
        /// Built on first read from the USA_states table. Each name is upper-cased and trimmed and
        /// mapped to its id, so callers must normalise a name the same way before looking it up. If
        /// two rows normalise to the same key, the first one read is kept.
        /// </summary>
        public static Hashtable statesNames2ids
        {
            get
            {
                if (_statesNames2ids == null)
                {
                    SqlCeCommand cmd;
                    SqlCeDataReader dr;
                    string id, name;
                    DataImpDB DIDB = new DataImpDB();
                    // The table is assigned before the query runs, so if loading throws, later
                    // reads return the partly filled table and never query again.
                    _statesNames2ids = new Hashtable();
                    id = "";
                    name = "";
                    try
                    {
                        DIDB.openConnection();
                        cmd = new SqlCeCommand("SELECT name,id FROM USA_states", DIDB.con);
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            name = dr.GetString(0);
                            id = dr.GetString(1);
                            if (!_statesNames2ids.ContainsKey(name.ToUpper().Trim())) _statesNames2ids.Add(name.ToUpper().Trim(), id);
                        }
                        dr.Close();
                        cmd.Dispose();
                    }
                    catch (Exception ex) { throw ex; }
                    finally { DIDB.closeConnection(); }
                }
                return _statesNames2ids;
            }
        }

        /// <summary>
        /// Null until openConnection is called; after closeConnection it still refers to the
        /// closed, disposed connection.
        /// </summary>
        public SqlCeConnection con
        {
            get { return _con; }
        }

        public DataImpDB()
        {
            conString = @"Data Source=|DataDirectory|DB.sdf;Password=YOUR_DB_PASSWORD";
        }

        /// <summary>
        /// Creates a new connection on every call and replaces whatever reference _con held before.
        /// </summary>
        public void openConnection()
        {
            _con = new SqlCeConnection(conString);
            try { this._con.Open(); }
            catch (Exception exc) { throw exc; }
        }

        /// <summary>
        /// Any exception from closing or disposing is caught and ignored. This includes the one
        /// raised when openConnection was never called and _con is null.
        /// </summary>
        public void closeConnection()
        {
            try
            {
                this._con.Close();
                this._con.Dispose();
            }
            catch (Exception) {  }
            finally { };
        }
    }

}
