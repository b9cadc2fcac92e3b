/*
 * Copies table rows into a local SQLite file, taking them either from a SQL Server table or from
 * an in-memory DataTable. ImportTable reads the SQL Server table's column schema, creates a
 * matching SQLite table if none exists, fetches the rows and writes them. ImportSQLiteTable skips
 * table creation and takes its column list from the existing SQLite table. Both paths end in
 * InsertOrUpdateData, which issues one parameterised INSERT OR REPLACE per row, so a row whose key
 * already exists is overwritten rather than duplicated.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.IO;

namespace BriviLio.Data
{
    class TableImporter
    {
        /// <summary>
        /// This stays null with the parameterless constructor, so ImportTable needs the
        /// two-argument constructor. ImportSQLiteTable never reads it.
        /// </summary>
        private string mssqlConnectionString;
        /// <summary>
        /// The default target is fulldata1.db in the current working directory, the same path
        /// SQLiteHelper opens.
        /// </summary>
        private string sqliteConnectionString = "Data Source=" + Path.Combine(Environment.CurrentDirectory, "fulldata1.db");

        public TableImporter()
        {

        }
        public TableImporter(string mssqlConnectionString, string sqliteConnectionString)
        {
            this.mssqlConnectionString = mssqlConnectionString;
            this.sqliteConnectionString = sqliteConnectionString;
        }

        public void ImportTable(string tableName, string condition = "")
        {
            // The schema must be read first, because CreateTable and InsertOrUpdateData both take
            // their column list from it.
            DataTable schemaTable = GetSchemaTable(tableName);

            CreateTable(schemaTable);

            DataTable dataTable = GetData(tableName, condition);

            InsertOrUpdateData(tableName, schemaTable, dataTable);
        }
        /// <summary>
        /// The source table must contain every column of the destination SQLite table, because each
        /// row value is looked up by the destination's column names. Extra source columns are
        /// ignored.
        /// </summary>
        public void ImportSQLiteTable(string tableName, DataTable  sourcedataTable)
        {
            DataTable _schemaTable = GetSQLiteSchemaTable(tableName);


            InsertOrUpdateData(tableName, _schemaTable, sourcedataTable);
        }

        private DataTable GetSQLiteSchemaTable(string tableName)
        {
            using (SQLiteConnection sqliteConnection = new SQLiteConnection(sqliteConnectionString))
            {
                sqliteConnection.Open();

                // LIMIT 0 returns no rows, so FillSchema reads only the column names and types.
                SQLiteCommand command = new SQLiteCommand("SELECT * FROM " + tableName + " LIMIT 0", sqliteConnection);
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(command);

                DataTable dataTable = new DataTable();
                dataAdapter.FillSchema(dataTable, SchemaType.Source);

                return dataTable;
            }
        }

        private DataTable GetSchemaTable(string tableName)
        {
            using (SqlConnection mssqlConnection = new SqlConnection(mssqlConnectionString))
            {
                mssqlConnection.Open();

                // TOP 0 fetches column metadata without any rows. The DataTable is named after the
                // source table so that GetCreateTableSql can reuse that name.
                SqlCommand command = new SqlCommand("SELECT TOP 0 * FROM " + tableName, mssqlConnection);
                SqlDataAdapter dataAdapter = new SqlDataAdapter(command);

                DataTable dataTable = new DataTable(tableName);
                dataAdapter.FillSchema(dataTable, SchemaType.Source);

                return dataTable;
            }
        }

        private void CreateTable(DataTable schemaTable)
        {
            using (SQLiteConnection sqliteConnection = new SQLiteConnection(sqliteConnectionString))
            {
                sqliteConnection.Open();
                                              
                SQLiteCommand command = new SQLiteCommand(GetCreateTableSql(schemaTable), sqliteConnection);
                command.ExecuteNonQuery();

                sqliteConnection.Close();
            }
        }

        private string GetCreateTableSql(DataTable schemaTable)
        {
            // IF NOT EXISTS leaves an existing table untouched, even when its columns differ from
            // the source schema.
            string sql = "CREATE TABLE IF NOT EXISTS " + schemaTable.TableName + " (";

            foreach (DataColumn column in schemaTable.Columns)
            {

                sql += column.ColumnName + " " + GetSqlType(column.DataType) + ", ";
            }

            // For example, columns Id (int) and Name (string) give 'CREATE TABLE IF NOT EXISTS T
            // (Id INTEGER, Name TEXT)' once the trailing ', ' is trimmed.
            sql = sql.TrimEnd(',', ' ') + ")";

            return sql;
        }

        /// <summary>
        /// Maps .NET column types to SQLite type names; bool becomes INTEGER and decimal becomes
        /// REAL. Any other type, such as Guid or byte[], throws, which stops ImportTable before the
        /// table is created.
        /// </summary>
        private string GetSqlType(Type dataType)
        {
            if (dataType == typeof(int) || dataType == typeof(long) || dataType == typeof(short) || dataType == typeof(byte))
            {
                return "INTEGER";
            }
            else if (dataType == typeof(string))
            {
                return "TEXT";
            }
            else if (dataType == typeof(double) || dataType == typeof(decimal) || dataType == typeof(float))
            {
                return "REAL";
            }
            else if (dataType == typeof(bool))
            {
                return "INTEGER"; 
            }
            else if (dataType == typeof(DateTime))
            {
                return "DATETIME"; 
            }
            else
            {
                throw new ArgumentException("Unsupported data type: " + dataType.Name);
            }
        }

        private DataTable GetData(string tableName, string condition = "")
        {
            using (SqlConnection mssqlConnection = new SqlConnection(mssqlConnectionString))
            {
                mssqlConnection.Open();

                // The condition is appended verbatim after the table name, for example 'WHERE Id >
                // 5'. An empty condition leaves only a trailing space.
                SqlCommand command = new SqlCommand("SELECT * FROM " + tableName + " " + condition, mssqlConnection);
                SqlDataAdapter dataAdapter = new SqlDataAdapter(command);

                DataTable dataTable = new DataTable();
                dataAdapter.Fill(dataTable);

                return dataTable;
            }
        }

        private void InsertOrUpdateData(string tableName, DataTable schemaTable, DataTable dataTable)
        {
            using (SQLiteConnection sqliteConnection = new SQLiteConnection(sqliteConnectionString))
            {
                sqliteConnection.Open();

                SQLiteCommand command = sqliteConnection.CreateCommand();

                // Each row is a separate statement with no transaction, so a failure partway
                // through leaves the earlier rows written. An empty table writes nothing.
                foreach (DataRow row in dataTable.Rows)
                {
                    // Clearing first stops the previous row's parameters, which share the same
                    // names, from piling up on the reused command.
                    command.Parameters.Clear();
                    command.CommandText = GetInsertOrUpdateSql(tableName, schemaTable, row, command);
                    command.ExecuteNonQuery();
                }
            }
        }

        private string GetInsertOrUpdateSql(string tableName, DataTable schemaTable, DataRow dataRow, SQLiteCommand command)
        {
            string sql = "INSERT OR REPLACE INTO " + tableName + " (";
            string columns = "";
            string values = "";

            foreach (DataColumn column in schemaTable.Columns)
            {
               
                columns += column.ColumnName + ", ";
                values += "@" + column.ColumnName + ", ";              
                SQLiteParameter parameter = new SQLiteParameter("@" + column.ColumnName, column.DataType);
                if (column.DataType.Name == "DateTime")
                {
                    parameter.Value = "NULL";
                }
                // The lookup by the schema's column name throws if the source row lacks that
                // column.
                parameter.Value = dataRow[column.ColumnName];
                parameter.Direction = ParameterDirection.Input;            
                
                command.Parameters.Add(parameter);
            }

            columns = columns.TrimEnd(',', ' ');
            values = values.TrimEnd(',', ' ');

            sql += columns + ") " + "VALUES (" + values + ")";

            return sql;
        }        
    }
}
