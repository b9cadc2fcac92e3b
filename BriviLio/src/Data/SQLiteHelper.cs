/*
 * Gives access to two SQLite databases, a main data file and a separate LIC database, through
 * methods that run a text command or return a query's first result table. Each method opens its
 * connection, runs the SQL and closes the connection in a finally block, so the instance holds no
 * open connection between calls. Callers pass complete SQL strings that they build themselves. On
 * failure, the query methods show the message to the user before rethrowing.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows;

namespace BriviLio.Data
{
    class SQLiteHelper
    {
        /// <summary>
        /// Connection to the main data file; runCmd and GetData open and close it on every call.
        /// </summary>
        private SQLiteConnection connection;
        /// <summary>
        /// Connection to the LIC database, used by runLICCmd and GetLICData.
        /// </summary>
        private SQLiteConnection licconnection;

        public SQLiteHelper()
        {
            try
            {
                string databaseFileName = "fulldata1.db";
                // The main file is resolved against the process's current directory, so which file
                // opens depends on the working directory at start-up. CurrentCulture makes
                // DateTime values read and written in the current culture's format.
                string connectionString = "Data Source=" + Path.Combine(Environment.CurrentDirectory, databaseFileName) + "; datetimeformat=CurrentCulture";
                connection = new SQLiteConnection(connectionString);            

                SQLiteConnectionStringBuilder licconnectionString = new SQLiteConnectionStringBuilder();
                // The LIC data source has no directory part. UseUTF16Encoding false keeps the
                // database text in UTF-8.
                licconnectionString.DataSource = "LIC.db";
                licconnectionString.DateTimeFormat = SQLiteDateFormats.CurrentCulture;
                licconnectionString.UseUTF16Encoding = false;
                licconnection = new SQLiteConnection(licconnectionString.ConnectionString);
            }
            catch (Exception ex)
            {
                // A setup failure is shown to the user and then rethrown, so the constructor never
                // returns a helper without connections.
                MessageBox.Show(ex.Message);
                throw;
            }
        }

        public void runCmd(string sCmd)
        {
            try
            {
                connection.Open();
                SQLiteCommand myCommand = connection.CreateCommand();
                myCommand.CommandText = sCmd;
                myCommand.CommandType = CommandType.Text;
                // The statement runs when the reader is created. Closing the reader at once
                // discards any rows it returns.
                SQLiteDataReader myReader = myCommand.ExecuteReader();
                myReader.Close();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                connection.Close();
            }
        }

        public void runLICCmd(string sCmd)
        {
            try
            {
                // Unlike runCmd, this opens the connection only when it is closed. The finally
                // block closes it again in every case.
                if (licconnection.State == ConnectionState.Closed)
                {
                    licconnection.Open();
                }
                SQLiteCommand myCommand = licconnection.CreateCommand();
                myCommand.CommandText = sCmd;
                myCommand.CommandType = CommandType.Text;
                SQLiteDataReader myReader = myCommand.ExecuteReader();
                myReader.Close();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                licconnection.Close();
            }
        }

        public DataTable GetData(string sQuery)
        {
            try
            {
                connection.Open();
                SQLiteCommand myCommand = connection.CreateCommand();
                myCommand.CommandText = sQuery;
                myCommand.CommandType = CommandType.Text;
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter(myCommand);
                DataSet myDataSet = new DataSet();
                myAdapter.Fill(myDataSet);
                // Returns the first result table, or null when the statement produces no result
                // set, so callers must handle null.
                return myDataSet.Tables.Count > 0 ? myDataSet.Tables[0] : null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw;
            }
            finally
            {
                // Fill has loaded every row before the connection closes, so the returned
                // DataTable stays readable afterwards.
                connection.Close();
            }
        }
        /// <summary>
        /// Follows the same flow as GetData against the LIC connection, including the message box
        /// and rethrow on failure.
        /// </summary>
        public DataTable GetLICData(string sQuery)
        {
            try
            {
                licconnection.Open();
                SQLiteCommand myCommand = licconnection.CreateCommand();
                myCommand.CommandText = sQuery;
                myCommand.CommandType = CommandType.Text;
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter(myCommand);
                DataSet myDataSet = new DataSet();
                myAdapter.Fill(myDataSet);
                return myDataSet.Tables.Count > 0 ? myDataSet.Tables[0] : null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw;
            }
            finally
            {
                licconnection.Close();
            }
        }
    }
}
