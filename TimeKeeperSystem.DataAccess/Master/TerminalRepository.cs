/*
 * Keeps terminal records (name, IP address, clock type, port number, MAC address) in a SQLite
 * Terminal table behind ITerminalRepository. Each method creates its own SQLiteConnection from
 * dbHelper.DbConnection in a using block, runs one parameterized statement, and disposes it before
 * returning, so calls share no connection, transaction or cached state. Exceptions are caught,
 * passed to errorLogHelper.LogErrorAsync with the class and method name, and replaced by a
 * fallback return value, so callers never see a throw. InsertOrUpdateTerminal picks insert or
 * update by whether Id is null. The name and IP checks compare case-insensitively and can exclude
 * the terminal being edited.
 */
using System;
using System.Collections.ObjectModel;
using System.Data.SQLite;
using TimeKeeperSystem.DataAccess.Helpers;
using TimeKeeperSystem.DataAccess.Interfaces;
using TimeKeeperSystem.DataModels.Master;

namespace TimeKeeperSystem.DataAccess.Master
{
    public class TerminalRepository : ITerminalRepository
    {
        #region "Fields"
        /// <summary>
        /// Supplies the connection setting; each method builds a new SQLiteConnection from it
        /// rather than holding one on this instance.
        /// </summary>
        private readonly DbHelper dbHelper = new DbHelper();
        /// <summary>
        /// Receives every caught exception with the class and method name, after which the method
        /// falls back to its default return.
        /// </summary>
        private readonly ErrorLogHelper errorLogHelper = new ErrorLogHelper();
        #endregion

        #region "Public Methods"
        /// <summary>
        /// This method is used to delete the terminal
        /// </summary>
        /// <param name="pTerminalModel"></param>
        public void DeleteTerminal(TerminalModel pTerminalModel)
        {
            // A failed delete is logged and swallowed; deleting an Id with no row affects nothing
            // and raises no error.
            try
            {
                using (var dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                using (var dbCommand = new SQLiteCommand(dbConnection))
                {
                    dbCommand.CommandText = "DELETE FROM Terminal WHERE Id = @Id";
                    dbCommand.Prepare();

                    // A null Id binds NULL, and Id = NULL matches no row.
                    dbCommand.Parameters.AddWithValue("@Id", pTerminalModel.Id);

                    dbCommand.ExecuteNonQuery();
                    dbConnection.Close();
                }
            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync("TerminalRepository", "DeleteTerminal", ex);
            }
        }

        /// <summary>
        /// This method is used to all the terminal
        /// </summary>
        public ObservableCollection<TerminalModel> GetAllTerminal()
        {
            // Built before the try, so the caller always gets a collection. It is empty for an
            // empty table or an early failure, and partial if a later row fails to convert.
            ObservableCollection<TerminalModel> lTerminalList = new ObservableCollection<TerminalModel>();

            try
            {
                using (var dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                {
                    // There is no ORDER BY, so terminals arrive in SQLite's own row order.
                    string lSqlCommandTxt = "SELECT Id, Name, IPAddress, ClockType,PortNumber,MacAddress FROM Terminal";
                    using (var lDbCommand = new SQLiteCommand(lSqlCommandTxt, dbConnection))
                    {
                        using (var lDataReader = lDbCommand.ExecuteReader())
                        {
                            while (lDataReader.Read())
                            {
                                // PortNumber uses Convert.ToInt32 on the raw value, so a NULL port
                                // (DBNull) throws InvalidCastException. Like a bad Id in
                                // int.Parse, that stops the loop and returns only the terminals
                                // read before it. The string columns turn NULL into an empty
                                // string through ToString.
                                TerminalModel lTerminalModel = new TerminalModel
                                {
                                    Id = int.Parse(lDataReader["Id"].ToString()),
                                    Name = lDataReader["Name"].ToString(),
                                    IPAddress = lDataReader["IPAddress"].ToString(),
                                    ClockType = lDataReader["ClockType"].ToString(),
                                    PortNumber = Convert.ToInt32(lDataReader["PortNumber"]),
                                    MacAddress = lDataReader["MacAddress"].ToString()
                                };

                                lTerminalList.Add(lTerminalModel);
                            }
                        }
                    }

                    dbConnection.Close();
                }
            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync("TerminalRepository", "GetAllTerminal", ex);
            }

            return lTerminalList;
        }

        /// <summary>
        /// This method is used to get the terminal based on id
        /// </summary>
        public TerminalModel GetTerminalById(int? pTerminalId)
        {
            // A blank model, not null. A query that throws returns this blank object, while one
            // that finds no row returns null.
            TerminalModel lTerminalModel = new TerminalModel();
            bool lRecordExist = false;

            try
            {
                using (var dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                {
                    // IS behaves like = for a non-null id but also lets a null pTerminalId match
                    // rows whose Id is NULL.
                    string lSqlCommandTxt = "SELECT Id, Name, IPAddress, ClockType, PortNumber,MacAddress FROM Terminal WHERE Id is @Id";
                    using (var lDbCommand = new SQLiteCommand(lSqlCommandTxt, dbConnection))
                    {
                        lDbCommand.Parameters.Add(new SQLiteParameter("@Id", pTerminalId));
                        using (var objReader = lDbCommand.ExecuteReader())
                        {
                            // With several matches, the last row read replaces the earlier ones.
                            while (objReader.Read())
                            {
                                TerminalModel lTerminalModel1 = new TerminalModel
                                {
                                    Id = int.Parse(objReader["Id"].ToString()),
                                    Name = objReader["Name"].ToString(),
                                    IPAddress = objReader["IPAddress"].ToString(),
                                    ClockType = objReader["ClockType"].ToString(),
                                    PortNumber = Convert.ToInt32(objReader["PortNumber"]),
                                    MacAddress = objReader["MacAddress"].ToString()
                                };
                                lTerminalModel = lTerminalModel1;
                                lRecordExist = true;
                            }

                            // Null tells the caller that no terminal has this id.
                            if (!lRecordExist)
                            {
                                lTerminalModel = null;
                            }
                        }
                    }

                    dbConnection.Close();
                }
            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync("TerminalRepository", "GetTerminalById", ex);
            }

            return lTerminalModel;
        }

        /// <summary>
        /// This method is used to insert or update the terminal
        /// </summary>
        /// <param name="pTerminalModel"></param>
        public void InsertOrUpdateTerminal(TerminalModel pTerminalModel)
        {
            // Only null sends a terminal to InsertTerminal. An Id of 0 goes to UpdateTerminal,
            // even though the existence checks treat 0 as unsaved. The insert's affected-row count
            // is discarded here.
            if (pTerminalModel.Id != null)
            {
                UpdateTerminal(pTerminalModel);
            }
            else
            {
                InsertTerminal(pTerminalModel);
            }
        }

        /// <summary>
        /// This method is used to Insert the terminal
        /// </summary>
        public int InsertTerminal(TerminalModel pTerminalModel)
        {
            // -1 marks a failed insert; a successful single-row insert returns 1.
            int lAffectedrows = -1;

            try
            {
                using (var dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                using (var dbCommand = new SQLiteCommand(dbConnection))
                {
                    // Id is left to SQLite. The other five columns are stored exactly as given,
                    // with no trimming or lower-casing.
                    dbCommand.CommandText = "INSERT INTO Terminal(Name, IPAddress, ClockType,PortNumber,MacAddress) VALUES(@Name, @IPAddress, @ClockType,@PortNumber,@MacAddress)";
                    dbCommand.Prepare();

                    dbCommand.Parameters.AddWithValue("@Name", pTerminalModel.Name);
                    dbCommand.Parameters.AddWithValue("@IPAddress", pTerminalModel.IPAddress);
                    dbCommand.Parameters.AddWithValue("@ClockType", pTerminalModel.ClockType);
                    dbCommand.Parameters.AddWithValue("@PortNumber", pTerminalModel.PortNumber);
                    dbCommand.Parameters.AddWithValue("@MacAddress", pTerminalModel.MacAddress);
                    lAffectedrows = dbCommand.ExecuteNonQuery();

                    int lLastInsertrowid = 0;
                    // last_insert_rowid() is per connection, so it has to run on this connection
                    // after the insert to report the new row's id. The value lands in
                    // lLastInsertrowid, while the method returns the affected-row count.
                    using (var cmdlast_insert_rowid = new SQLiteCommand("SELECT last_insert_rowid();", dbConnection))
                    {
                        using (var objReader1 = cmdlast_insert_rowid.ExecuteReader())
                        {
                            while (objReader1.Read())
                            {
                                lLastInsertrowid = int.Parse(objReader1["last_insert_rowid()"].ToString());
                            }
                        }
                    }
                    dbConnection.Close();
                }
            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync("TerminalRepository", "InsertTerminal", ex);
            }

            return lAffectedrows;
        }

        /// <summary>
        /// This method is used to check whether terminal name exits or not
        /// </summary>
        public bool IsTerminalNameExist(TerminalModel pTerminalModel)
        {
            bool lRecordExist = false;

            try
            {
                using (var dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                {
                    string lSqlCommandTxt;
                    // Null or 0 checks every row. Any other Id excludes the terminal's own row, so
                    // re-saving it unchanged is not reported as a clash.
                    if (pTerminalModel.Id == null || pTerminalModel.Id == 0)
                    {
                        lSqlCommandTxt = "SELECT Id FROM Terminal WHERE LOWER(Name) = @Name";
                    }
                    else
                    {
                        lSqlCommandTxt = "SELECT Id FROM Terminal WHERE Id != @Id AND LOWER(Name) = @Name";
                    }
                    using (var lDbCommand = new SQLiteCommand(lSqlCommandTxt, dbConnection))
                    {
                        if (pTerminalModel.Id == null || pTerminalModel.Id == 0)
                        {
                            // The input is lower-cased and trimmed before being compared with
                            // LOWER(Name). A null Name throws here, gets logged, and the method
                            // returns false.
                            lDbCommand.Parameters.AddWithValue("@Name", pTerminalModel.Name.ToLower().Trim());
                        }
                        else
                        {
                            lDbCommand.Parameters.AddWithValue("@Id", pTerminalModel.Id);
                            lDbCommand.Parameters.AddWithValue("@Name", pTerminalModel.Name.ToLower().Trim());
                        }
                        using (var objReader = lDbCommand.ExecuteReader())
                        {
                            // One row is enough; returning inside the using blocks still disposes
                            // the reader, command and connection.
                            while (objReader.Read())
                            {
                                lRecordExist = true;
                                return lRecordExist;
                            }
                        }
                    }

                    dbConnection.Close();
                }
            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync("TerminalRepository", "IsTerminalNameExist", ex);
            }

            // False covers both no match and a failed query.
            return lRecordExist;
        }

        /// <summary>
        /// This method is used to check whether terminal ipaddress exits or not
        /// </summary>
        public bool IsTerminalIPAddressExist(TerminalModel pTerminalModel)
        {
            bool lRecordExist = false;

            try
            {
                using (var dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                {
                    string lSqlCommandTxt;
                    // Example: terminal Id 4 re-saved with its address plus a trailing space binds
                    // the trimmed address and Id 4, so only another terminal holding that address
                    // makes this true.
                    if (pTerminalModel.Id == null || pTerminalModel.Id == 0)
                    {
                        lSqlCommandTxt = "SELECT Id FROM Terminal WHERE LOWER(IPAddress) = @IPAddress";
                    }
                    else
                    {
                        lSqlCommandTxt = "SELECT Id FROM Terminal WHERE Id != @Id AND LOWER(IPAddress) = @IPAddress";
                    }
                    using (var lDbCommand = new SQLiteCommand(lSqlCommandTxt, dbConnection))
                    {
                        if (pTerminalModel.Id == null || pTerminalModel.Id == 0)
                        {
                            // A null IPAddress throws on ToLower, is logged, and the check returns
                            // false.
                            lDbCommand.Parameters.AddWithValue("@IPAddress", pTerminalModel.IPAddress.ToLower().Trim());
                        }
                        else
                        {
                            lDbCommand.Parameters.AddWithValue("@Id", pTerminalModel.Id);
                            lDbCommand.Parameters.AddWithValue("@IPAddress", pTerminalModel.IPAddress.ToLower().Trim());
                        }
                        using (var objReader = lDbCommand.ExecuteReader())
                        {
                            // Returns true at the first row, which by the query is always a
                            // terminal other than the one being edited.
                            while (objReader.Read())
                            {
                                lRecordExist = true;
                                return lRecordExist;
                            }
                        }
                    }

                    dbConnection.Close();
                }
            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync("TerminalRepository", "IsTerminalIPAddressExist", ex);
            }

            // False both when the address is unused elsewhere and when the query failed.
            return lRecordExist;
        }

        /// <summary>
        /// This method is used to update the terminal
        /// </summary>
        public void UpdateTerminal(TerminalModel pTerminalModel)
        {
            // Errors are logged, not rethrown, and an unknown Id updates nothing, so the caller
            // sees neither case.
            try
            {
                using (var dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                using (var dbCommand = new SQLiteCommand(dbConnection))
                {
                    // Every column except Id is overwritten with the model's values exactly as
                    // given.
                    dbCommand.CommandText = "UPDATE Terminal SET Name = @Name, IPAddress = @IPAddress, ClockType = @ClockType, PortNumber = @PortNumber, MacAddress = @MacAddress WHERE Id = @Id";
                    dbCommand.Prepare();

                    dbCommand.Parameters.AddWithValue("@Name", pTerminalModel.Name);
                    dbCommand.Parameters.AddWithValue("@IPAddress", pTerminalModel.IPAddress);
                    dbCommand.Parameters.AddWithValue("@ClockType", pTerminalModel.ClockType);
                    dbCommand.Parameters.AddWithValue("@PortNumber", pTerminalModel.PortNumber);
                    dbCommand.Parameters.AddWithValue("@MacAddress", pTerminalModel.MacAddress);
                    // @Id is bound last; placeholders are matched by name, so this order does not
                    // change the statement.
                    dbCommand.Parameters.AddWithValue("@Id", pTerminalModel.Id);

                    dbCommand.ExecuteNonQuery();
                    dbConnection.Close();
                }
            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync("TerminalRepository", "UpdateTerminal", ex);
            }
        }
        #endregion
    }
}
