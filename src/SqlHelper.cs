using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

using System.IO;

namespace Lanraren
{ 
    /// <summary>
    /// Wraps one connection, one current command and at most one transaction. No public method lets
    /// an exception out: each one logs it, shows it through WriteErrorLog, and returns 0, null or
    /// "". Callers must check return values.
    /// </summary>
    public class SqlHelper
    {
        /// <summary>
        /// Captured once at construction. Later changes to AppSettings.ConnectionString do not
        /// reach an existing instance unless this property is set.
        /// </summary>
        string connectionString = AppSettings.ConnectionString;

        private SqlConnection connection;
        private SqlCommand command;
        private SqlTransaction transaction;

        public SqlHelper()
        {
        }

        public string ConnectionString
        {
            get
            {
                return connectionString;
            }
            set
            {
                connectionString = value;
            }
        }

        /// <summary>
        /// Assigning an already open connection lets commands run on it without calling
        /// OpenConnection.
        /// </summary>
        public SqlConnection Connection
        {
            get
            {
                return connection;
            }
            set
            {
                connection = value;
            }
        }

        private static void SendMailOnError(Exception ex)
        {
        }
        /// <summary>
        /// Appends to AppSettings.sDflDir plus yyyyMMdd.log, one file per day. The directory string
        /// must end with a separator, because it is concatenated directly. The time is unpadded, so
        /// 09:05 is written as 9:5. The original message is shown even when logging itself failed,
        /// which then gives two message boxes.
        /// </summary>
        private static void WriteErrorLog(Exception ex)
        {
            try
            {
                string path = AppSettings.sDflDir;
                DirectoryInfo dirinfo = new DirectoryInfo(path);
                if (!dirinfo.Exists)
                    dirinfo.Create();
                StringBuilder strError = new StringBuilder();
                strError.Append("Error Time: ");
                strError.Append(DateTime.Now.Hour);
                strError.Append(":");
                strError.Append(DateTime.Now.Minute);
                strError.Append(Environment.NewLine);
                strError.Append("Error Message: ");
                strError.Append(ex.Message);
                strError.Append(Environment.NewLine);
                strError.Append("Stack Trace: ");
                strError.Append(Environment.NewLine);
                strError.Append(ex.StackTrace);
                strError.Append(Environment.NewLine);
                strError.Append("------------------------------------------------------------------------------");
                strError.Append(Environment.NewLine);
                strError.Append(Environment.NewLine);

                string dt = DateTime.Now.ToString("yyyyMMdd");

                StreamWriter objWriter = new StreamWriter(path + dt + ".log", true);
                objWriter.WriteLine(strError.ToString());
                objWriter.Flush();
                objWriter.Close();
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message);
            }
            MessageBox.Show(ex.Message);
        }

        /// <summary>
        /// A null value or one whose ToString() is "" is sent as DBNull, so an empty string can
        /// never reach the database as ''. If adding one parameter throws, the exception goes to
        /// the Execute method, which logs it and does not run the command.
        /// </summary>
        private void AttachParameters(SqlParameter[] commandParameters)
        {
            foreach (SqlParameter p in commandParameters)
            {
                if ((p.Value == null) || (p.Value.ToString() == ""))
                {
                    p.Value = DBNull.Value;
                }
                command.Parameters.Add(p);
            }
        }

        /// <summary>
        /// Needs an open connection. Otherwise, or when a parameter cannot be attached, the exception
        /// goes to the Execute method, which logs it and does not run the command.
        /// </summary>
        private void PrepareCommand(string commandText, CommandType cmdType, params SqlParameter[] commandParameters)
        {
            if (connection != null && connection.State == ConnectionState.Open)
            {
                command = new SqlCommand();
                command.Connection = connection;
                command.CommandText = commandText;
                command.CommandType = cmdType;
                // Timeout is in seconds, and 0 makes SqlCommand wait without limit.
                command.CommandTimeout = AppSettings.iCommandTimeOut;

                // SqlClient rejects a command on a connection with a pending transaction
                // unless the command carries that transaction.
                if (transaction != null)
                {
                    command.Transaction = transaction;
                }

                if (commandParameters != null)
                {
                    AttachParameters(commandParameters);
                }
            }
            else
            {
                throw new Exception("Connection is not created/open");
            }
        }

        /// <summary>
        /// Function to open a connection on sql database
        /// </summary>
        /// <returns>
        /// int CheckOpenConnection = 0   nOT OPENED  
        ///           CheckOpenConnection = 1   OPENED
        ///           CheckOpenConnection = -1  ALREADY OPENED
        /// </returns>
        public int CheckOpenConnection()
        {
            // A freshly constructed SqlConnection starts closed, so the result is 1 when Open
            // succeeds and 0 when it fails.
            int CheckOpenConnection = 0;
            try
            {
                connection = new SqlConnection(connectionString);
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                    CheckOpenConnection = 1;
                }
                else
                {
                    CheckOpenConnection = -1;
                }
            }
            catch (Exception ex)
            {
                WriteErrorLog(ex);
            }
            return CheckOpenConnection;
        }

        /// <summary>
        /// Function to open a connection on sql database
        /// </summary>
        public void OpenConnection()
        {
            try
            {
                connection = new SqlConnection(connectionString);
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }
                else
                {
                    throw new Exception("Connection is already open.");
                }
            }
            catch (Exception ex)
            {
                WriteErrorLog(ex);
            }
        }
        
        /// <summary>
        /// Function to close the connection on sql database
        /// </summary>
        public void CloseConnection()
        {
            try
            {
                if (connection != null && connection.State == ConnectionState.Open)
                {
                    connection.Close();
                    // With the field cleared, a second CloseConnection reaches the "not
                    // created/open" branch and is logged. Closing ends a pending transaction.
                    connection = null;
                    transaction = null;
                }
                else
                {
                    throw new Exception("Connection is not created/open");
                }
            }
            catch (Exception ex)
            {
                WriteErrorLog(ex);
            }
        }

        /// <summary>
        /// Function to BeginTransaction
        /// </summary>
        public void BeginTransaction()
        {
            try
            {
                if (connection != null && connection.State == ConnectionState.Open)
                {
                    // Only one transaction at a time. A second call is logged and leaves the first
                    // one active.
                    if (transaction == null)
                    {
                        transaction = connection.BeginTransaction();
                    }
                    else
                    {
                        throw new Exception("Transaction has already begin");
                    }
                }
                else
                {
                    throw new Exception("Connection is not created/open");
                }
            }
            catch (Exception ex)
            {
                WriteErrorLog(ex);
            }
        }

        /// <summary>
        /// Function to Commit the Transaction
        /// </summary>
        public void CommitTransaction()
        {
            try
            {
                if (connection != null && connection.State == ConnectionState.Open)
                {
                    if (transaction != null)
                    {
                        transaction.Commit();
                        // Clearing the field lets a new transaction begin and keeps later commands
                        // from enlisting in the finished one.
                        transaction = null;
                    }
                    else
                    {
                        throw new Exception("Transaction has not begin");
                    }
                }
                else
                {
                    throw new Exception("Connection is not created/open");
                }
            }
            catch (Exception ex)
            {
                // A transaction that failed to finish is not usable any more.
                transaction = null;
                WriteErrorLog(ex);
            }
        }

        /// <summary>
        /// Function to RollbackTransaction
        /// </summary>
        public void RollbackTransaction()
        {
            try
            {
                if (connection != null && connection.State == ConnectionState.Open)
                {
                    if (transaction != null)
                    {
                        transaction.Rollback();
                        transaction = null;
                    }
                    else
                    {
                        throw new Exception("Transaction has not begin");
                    }
                }
                else
                {
                    throw new Exception("Connection is not created/open");
                }
            }
            catch (Exception ex)
            {
                // A transaction that failed to finish is not usable any more.
                transaction = null;
                WriteErrorLog(ex);
            }
        }

        /// <summary>
        /// Function to execute the insert, update or Delete T-SQL query.
        /// </summary>
        /// <param name="commandText">T-SQL Insert, update or Delete</param>
        /// <param name="cmdType">Command type</param>
        /// <returns>Number of effected rows</returns>
        public int ExecuteNonQuery(string commandText, CommandType cmdType)
        {
            return ExecuteNonQuery(commandText, cmdType, null);
        }

        /// <summary>
        ///  Function to execute the insert, update or Delete T-SQL query with parameteres.
        /// </summary>
        /// <param name="commandText">T-SQL Select Query</param>
        /// <param name="cmdType">Type of Command</param>
        /// <param name="commandParameters">List of parameters</param>
        /// <returns>Number of effected rows</returns>
        public int ExecuteNonQuery(string commandText, CommandType cmdType, params SqlParameter[] commandParameters)
        {

            try
            {
                PrepareCommand(commandText, cmdType, commandParameters);
                // Clearing the parameters after execution, in finally so also after a failed one,
                // frees the SqlParameter objects so they can be added to another command.
                int retval = command.ExecuteNonQuery();
                return retval;
            }
            catch (Exception ex)
            {
                WriteErrorLog(ex);
            }
            finally
            {
                if (command != null) command.Parameters.Clear();
            }
            // A failure returns 0, the same as a statement that affected no rows.
            return 0;
        }

        /// <summary>
        /// Function to execute the T-SQL Select Query.
        /// </summary>
        /// <param name="commandText">T-SQL Select Query</param>
        /// <param name="cmdType">Type of Command</param>
        /// <returns>Returns a DataSet</returns>
        public DataSet ExecuteDataSet(string commandText, CommandType cmdType)
        {
            return ExecuteDataSet(commandText, cmdType, null);
        }

        /// <summary>
        /// Function to execute the T-SQL Select Query with Parameters.
        /// </summary>
        /// <param name="commandText">T-SQL Select Query</param>
        /// <param name="cmdType">Type of Command</param>
        /// <param name="commandParameters">List of Parameters</param>
        /// <returns>Returns a DataSet</returns>
        public DataSet ExecuteDataSet(string commandText, CommandType cmdType, params SqlParameter[] commandParameters)
        {

            try
            {
                PrepareCommand(commandText, cmdType, commandParameters);
                SqlDataAdapter adapter = new SqlDataAdapter(command);
                DataSet ds = new DataSet();
                adapter.Fill(ds);

                return ds;
            }
            catch (Exception ex)
            {
                WriteErrorLog(ex);
            }
            finally
            {
                if (command != null) command.Parameters.Clear();
            }
            // Returns null when preparing or filling failed.
            return null;
        }

        /// <summary>
        /// Function to execute the T-SQL Select Query
        /// </summary>
        /// <param name="commandText">T-SQL Select Query</param>
        /// <param name="cmdType">Type of Command</param>
        /// <returns>Returns a DataTable</returns>
        public DataTable ExecuteDataTable(string commandText, CommandType cmdType)
        {
            return ExecuteDataTable(commandText, cmdType, null);
        }

        /// <summary>
        /// Function to execute the T-SQL Select Query with parameters.
        /// </summary>
        /// <param name="commandText">T-SQL Select Query with parameters.</param>
        /// <param name="cmdType">Type of Command</param>
        /// <returns>Returns a DataTable</returns>
        public DataTable ExecuteDataTable(string commandText, CommandType cmdType, params SqlParameter[] commandParameters)
        {
            try
            {
                DataSet ds = ExecuteDataSet(commandText, cmdType, commandParameters);
                DataTable dt = new DataTable();
                // A failed query gives null above, which becomes an empty table here, so callers
                // cannot tell an error from no rows.
                if ((ds != null) && (ds.Tables.Count > 0))
                    dt = ds.Tables[0];
                command.Parameters.Clear();
                return dt;
            }
            catch (Exception ex)
            {
                WriteErrorLog(ex);
            }
            return null;
        }

        /// <summary>
        /// Function to executes the query, and returns the first column of the first row in the result set returned by the query. Additional columns or rows are ignored.
        /// </summary>
        /// <param name="commandText">T-SQL Select Query</param>
        /// <param name="cmdType">Type of Command</param>
        /// <returns>Returns the first column of the first row in the result set returned by the query.</returns>
        public object ExecuteScalar(string commandText, CommandType cmdType)
        {
            return ExecuteScalar(commandText, cmdType, null);
        }

        /// <summary>
        /// Function to executes the query, and returns the first column of the first row in the result set returned by the query. Additional columns or rows are ignored.
        /// </summary>
        /// <param name="commandText">T-SQL Select Query with parameters.</param>
        /// <param name="cmdType">Type of Command</param>
        /// <returns>Returns the first column of the first row in the result set returned by the query.</returns>
        public object ExecuteScalar(string commandText, CommandType cmdType, params SqlParameter[] commandParameters)
        {
            try
            {
                PrepareCommand(commandText, cmdType, commandParameters);
                // SqlCommand returns DBNull.Value for a SQL NULL and null when there are no rows.
                // Errors also return null.
                object obj = command.ExecuteScalar();
                return obj;
            }
            catch (Exception ex)
            {
                WriteErrorLog(ex);
            }
            finally
            {
                if (command != null) command.Parameters.Clear();
            }
            return null;
        }

        /// <summary>
        /// Function to executes the query, and returns the first column of the first row in the result set returned by the query. Additional columns or rows are ignored.
        /// </summary>
        /// <param name="commandText">T-SQL Select Query</param>
        /// <param name="cmdType">Type of Command</param>
        /// <returns>Returns the first column of the first row in the result set returned by the query.</returns>
        public string ExecuteToString(string commandText, CommandType cmdType)
        {
            // No rows, SQL NULL and errors all give "" here, since DBNull.Value.ToString() is "".
            // Results are trimmed, so " 42 " becomes "42".
            string VALUE = "";
            object obj = ExecuteScalar(commandText, cmdType);
            if (obj != null)
            {
                VALUE = obj.ToString().Trim();
            }
            return VALUE;
        }


    }
}
