// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which is not available here: the
// connection, command and reader the add-in uses, handing on to SQLite through Mono's
// Mono.Data.Sqlite provider. |DataDirectory| in the data source is the AppDomain's
// DataDirectory, else the folder of this assembly (the add-in's); the password is ignored, and
// the database file is an SQLite file.
using System;
using System.Data.Common;
using System.IO;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : IDisposable
    {
        private const string PROVIDER = "Mono.Data.Sqlite.SqliteConnection, Mono.Data.Sqlite, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756";

        internal DbConnection connection;

        public SqlCeConnection(string connectionString)
        {
            string source = "";
            foreach (string part in connectionString.Split(';'))
            {
                string[] pair = part.Split(new char[] { '=' }, 2);
                if (pair.Length == 2 && pair[0].Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    source = pair[1].Trim();
                }
            }
            string dataDirectory = AppDomain.CurrentDomain.GetData("DataDirectory") as string;
            if (string.IsNullOrEmpty(dataDirectory))
            {
                dataDirectory = Path.GetDirectoryName(new Uri(typeof(SqlCeConnection).Assembly.CodeBase).LocalPath);
            }
            source = source.Replace("|DataDirectory|", dataDirectory.TrimEnd('/', '\\') + Path.DirectorySeparatorChar);
            connection = (DbConnection)Activator.CreateInstance(Type.GetType(PROVIDER, true));
            connection.ConnectionString = "Data Source=" + source + ";FailIfMissing=True";
        }

        public void Open()
        {
            connection.Open();
        }

        public void Close()
        {
            connection.Close();
        }

        public void Dispose()
        {
            connection.Dispose();
        }
    }

    public class SqlCeCommand
    {
        private DbCommand _command;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            _command = connection.connection.CreateCommand();
            _command.CommandText = commandText;
        }

        public SqlCeDataReader ExecuteReader()
        {
            return new SqlCeDataReader(_command.ExecuteReader());
        }

        public void Dispose()
        {
            _command.Dispose();
        }
    }

    public class SqlCeDataReader
    {
        private DbDataReader _reader;

        internal SqlCeDataReader(DbDataReader reader)
        {
            _reader = reader;
        }

        public bool Read()
        {
            return _reader.Read();
        }

        public string GetString(int ordinal)
        {
            return _reader.GetString(ordinal);
        }

        public void Close()
        {
            _reader.Close();
        }
    }
}
