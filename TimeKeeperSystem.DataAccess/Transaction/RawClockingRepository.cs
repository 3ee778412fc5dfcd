/*
 * Reads and writes clock punches in the RawClocking table of a SQLite database, joining Employee
 * for the name and, in the date-range query, Terminal for the terminal name. Each method builds
 * its own SQLiteConnection from dbHelper.DbConnection and runs its statements with bound
 * parameters, so no connection or transaction state is shared between calls. Dates are written as
 * "yyyy-MM-dd" text and times as "HH:mm", and ISRecordAlreadyExists compares against those same
 * formats, which is what lets InsertOrUpdateRawClocking skip a repeated punch. The
 * UpdatedToPrimeTime flag, read back as 0 when NULL, splits rows into those GetAllNewRawClocking
 * returns and those UpdateAddedForPrimeTimeStatus has marked. Exceptions raised inside each
 * database method are passed to errorLogHelper.LogErrorAsync, and the method returns its default
 * value instead.
 */
using System;
using System.Collections.ObjectModel;
using System.Data.SQLite;
using TimeKeeperSystem.DataAccess.Helpers;
using TimeKeeperSystem.DataAccess.Interfaces;
using TimeKeeperSystem.DataModels.Transaction;

namespace TimeKeeperSystem.DataAccess.Transaction
{
    /// <summary>
    /// Each member below works on its own, with no call order required. The unpaged and paged
    /// GetAllRawClocking overloads differ in the columns they select and in their ordering.
    /// </summary>
    public class RawClockingRepository : IRawClockingRepository
    {
        /// <summary>
        /// Supplies DbConnection, which is passed as the connection string for every
        /// SQLiteConnection this class creates. Each method creates and disposes its own
        /// connection.
        /// </summary>
        private readonly DbHelper dbHelper = new DbHelper();
        /// <summary>
        /// Receives every caught exception together with the class name and the current method
        /// name. Its result is not awaited anywhere in this class.
        /// </summary>
        private readonly ErrorLogHelper errorLogHelper = new ErrorLogHelper();

        /// <summary>
        /// Deletes the row whose Id equals the model's Id. Because the query uses "=", a model with
        /// a null Id matches no row, unlike the "IS" comparison in GetRawClockingById. A null model
        /// throws inside the try and is only logged.
        /// </summary>
        public void DeleteRawClocking(RawClockingModel pRawClockingModel)
        {
            try
            {
                // The using blocks dispose the command and the connection even when an exception
                // jumps to the catch.
                using (SQLiteConnection dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                {

                    using (SQLiteCommand sqlCommand = new SQLiteCommand(dbConnection))
                    {
                        sqlCommand.CommandText = @"DELETE FROM RawClocking WHERE Id = @Id";
                        sqlCommand.Prepare();
                        sqlCommand.Parameters.AddWithValue("@Id", pRawClockingModel.Id);
                        // Deleting an Id that does not exist affects zero rows and raises no
                        // error. The row count is discarded, so callers cannot tell that case
                        // apart from a real deletion.
                        sqlCommand.ExecuteNonQuery();
                    }

                    dbConnection.Close();
                }

            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Runs the same DELETE as the model overload but is keyed directly by an int, so there is
        /// no null-Id case.
        /// </summary>
        public void DeleteRawClocking(int rawClockingID)
        {
            try
            {
                using (SQLiteConnection dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                {

                    using (SQLiteCommand sqlCommand = new SQLiteCommand(dbConnection))
                    {
                        sqlCommand.CommandText = @"DELETE FROM RawClocking WHERE Id = @Id";
                        sqlCommand.Prepare();
                        sqlCommand.Parameters.AddWithValue("@Id", rawClockingID);
                        sqlCommand.ExecuteNonQuery();
                    }

                    dbConnection.Close();
                }

            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Returns every punch. There is no ORDER BY, so row order is whatever SQLite produces. The
        /// LEFT JOIN keeps punches whose EmployeeClockId matches no Employee; Name is then DBNull,
        /// and ToString turns it into an empty string. If a ClockID matches several Employee rows,
        /// the punch appears once per match.
        /// </summary>
        public ObservableCollection<RawClockingModel> GetAllRawClocking()
        {
            var listData = new ObservableCollection<RawClockingModel>();

            try
            {
                using (SQLiteConnection dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                {

                    var sqlQuery = @"SELECT R.Id, EmployeeClockId, Name, ClockDate, ClockTime,TerminalID,ClockStatus,UpdatedToPrimeTime, ActualClockStatus FROM RawClocking R Left JOIN Employee E ON E.ClockID = R.EmployeeClockId";
                    using (SQLiteCommand sqlCommand = new SQLiteCommand(sqlQuery, dbConnection))
                    {
                        using (SQLiteDataReader reader = sqlCommand.ExecuteReader())
                        {

                            while (reader.Read())
                            {

                                // The ClockDate and ClockTime casts unbox a DateTime. A NULL
                                // column, or one the provider returns as another type, throws
                                // here. Because the catch sits outside the loop, the method then
                                // returns the rows read up to that point.
                                var model = new RawClockingModel
                                {
                                    Id = int.Parse(reader["Id"].ToString()),
                                    EmployeeClockID = reader["EmployeeClockId"].ToString(),
                                    Name = reader["Name"].ToString(),
                                    ClockDate = (DateTime?)reader["ClockDate"],
                                    ClockTime = (DateTime?)reader["ClockTime"],
                                    TerminalID = Convert.ToInt32(reader["TerminalID"]),
                                    ClockStatus = reader["ClockStatus"].ToString(),
                                    ActualClockStatus = reader["ActualClockStatus"].ToString()

                                };
                                // NULL and 0 are both read as 0, the same pair
                                // GetAllNewRawClocking filters on, so a model read here looks
                                // unsent in either case.
                                if (reader["UpdatedToPrimeTime"] == DBNull.Value) { model.UpdatedToPrimeTime = 0; } else { model.UpdatedToPrimeTime = Convert.ToInt32(reader["UpdatedToPrimeTime"]); }

                                listData.Add(model);
                            }

                        }
                    }

                    dbConnection.Close();
                }

            }
            catch (Exception ex)
            {

                // The error is only logged, and the caller gets an empty or partial collection
                // rather than an exception.
                errorLogHelper.LogErrorAsync(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }

            return listData;
        }
        /// <summary>
        /// Returns only punches whose UpdatedToPrimeTime is 0 or NULL. Once
        /// UpdateAddedForPrimeTimeStatus writes a nonzero value, the row no longer appears here.
        /// The columns and the mapping match the unpaged GetAllRawClocking.
        /// </summary>
        public ObservableCollection<RawClockingModel> GetAllNewRawClocking()
        {
            var listData = new ObservableCollection<RawClockingModel>();

            try
            {
                using (SQLiteConnection dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                {

                    var sqlQuery = @"SELECT R.Id, EmployeeClockId, Name, ClockDate, ClockTime,TerminalID,ClockStatus,UpdatedToPrimeTime,ActualClockStatus FROM RawClocking R Left JOIN Employee E ON E.ClockID = R.EmployeeClockId Where UpdatedToPrimeTime=0 or UpdatedToPrimeTime is Null";
                    using (SQLiteCommand sqlCommand = new SQLiteCommand(sqlQuery, dbConnection))
                    {
                        using (SQLiteDataReader reader = sqlCommand.ExecuteReader())
                        {

                            while (reader.Read())
                            {

                                var model = new RawClockingModel
                                {
                                    Id = int.Parse(reader["Id"].ToString()),
                                    EmployeeClockID = reader["EmployeeClockId"].ToString(),
                                    Name = reader["Name"].ToString(),
                                    ClockDate = (DateTime?)reader["ClockDate"],
                                    ClockTime = (DateTime?)reader["ClockTime"],
                                    TerminalID = Convert.ToInt32(reader["TerminalID"]),
                                    ClockStatus = reader["ClockStatus"].ToString(),
                                    ActualClockStatus = reader["ActualClockStatus"].ToString()
                                };
                                // Rows reach this point only with 0 or NULL in the flag, so every
                                // model returned by this method carries 0.
                                if (reader["UpdatedToPrimeTime"] == DBNull.Value) { model.UpdatedToPrimeTime = 0; } else { model.UpdatedToPrimeTime = Convert.ToInt32(reader["UpdatedToPrimeTime"]); }

                                listData.Add(model);
                            }

                        }
                    }

                    dbConnection.Close();
                }

            }
            catch (Exception ex)
            {

                errorLogHelper.LogErrorAsync(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }

            return listData;
        }

        /// <summary>
        /// Routes a model by its Id. A set Id goes to UpdateRawClocking, even when no row has that
        /// Id, in which case the update changes nothing. A null Id means a new punch. A null model
        /// throws here, outside any try.
        /// </summary>
        public void InsertOrUpdateRawClocking(RawClockingModel pRawClockingModel, bool checkDuplicates = false)
        {
            if (pRawClockingModel.Id.HasValue)
            {
                UpdateRawClocking(pRawClockingModel);
            }
            else
            {
                if (checkDuplicates)
                {
                    // The check compares the date as "yyyy-MM-dd", the time as "HH:mm" and the
                    // clock id, the same formats InsertRawClocking writes, so a punch at 08:07:45
                    // counts as a duplicate of a stored 08:07. If the check itself fails, for
                    // example on a null ClockDate or ClockTime, it returns false and the insert
                    // still runs.
                    if (!ISRecordAlreadyExists(pRawClockingModel.ClockDate, pRawClockingModel.ClockTime, pRawClockingModel.EmployeeClockID))
                    {
                        // The insert's return value is ignored, so callers of this method cannot
                        // tell whether a row was added or skipped.
                        InsertRawClocking(pRawClockingModel);

                    }
                }
                else
                {
                    InsertRawClocking(pRawClockingModel);
                }

            }
        }

        /// <summary>
        /// Id is not in the column list, so the database supplies it. Returns ExecuteNonQuery's
        /// affected-row count, which is 1 for this single-row INSERT. It returns -1 when an
        /// exception is caught before ExecuteNonQuery returns.
        /// </summary>
        public int InsertRawClocking(RawClockingModel pRawClockingModel)
        {
            int insertStatus = -1;

            try
            {
                using (SQLiteConnection dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                {

                    using (SQLiteCommand sqlCommand = new SQLiteCommand(dbConnection))
                    {
                        sqlCommand.CommandText = @"INSERT INTO RawClocking(EmployeeClockId, ClockDate, ClockTime,TerminalID,ClockStatus,UpdatedToPrimeTime,ActualClockStatus) VALUES(@EmployeeClockId, @ClockDate, @ClockTime,@TerminalID,@ClockStatus,@UpdateToPrimeTime,@ActualClockStatus)";
                        sqlCommand.Prepare();
                        sqlCommand.Parameters.AddWithValue("@EmployeeClockId", pRawClockingModel.EmployeeClockID);
                        // Convert.ToDateTime on a null ClockDate yields DateTime.MinValue, so a
                        // missing date is stored as "0001-01-01" and a null ClockTime as "00:00".
                        // Seconds are dropped, so 08:07:45 is stored as "08:07".
                        sqlCommand.Parameters.AddWithValue("@ClockDate", Convert.ToDateTime(pRawClockingModel.ClockDate).ToString("yyyy-MM-dd"));
                        sqlCommand.Parameters.AddWithValue("@ClockTime", Convert.ToDateTime(pRawClockingModel.ClockTime).ToString("HH:mm"));
                        sqlCommand.Parameters.AddWithValue("@TerminalID", pRawClockingModel.TerminalID);
                        sqlCommand.Parameters.AddWithValue("@ClockStatus", pRawClockingModel.ClockStatus);
                        // The parameter name differs from the column name UpdatedToPrimeTime. It
                        // only has to match the @UpdateToPrimeTime placeholder in the VALUES list.
                        sqlCommand.Parameters.AddWithValue("@UpdateToPrimeTime", pRawClockingModel.UpdatedToPrimeTime);
                        sqlCommand.Parameters.AddWithValue("@ActualClockStatus", pRawClockingModel.ActualClockStatus);
                        insertStatus = sqlCommand.ExecuteNonQuery();

                        int insertedId = 0;

                        // This query must use the same connection, right after the insert, because
                        // last_insert_rowid() reports the most recent insert made on that
                        // connection.
                        using (SQLiteCommand command = new SQLiteCommand("SELECT last_insert_rowid();", dbConnection))
                        {
                            using (SQLiteDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    insertedId = int.Parse(reader["last_insert_rowid()"].ToString());
                                }
                            }
                        }

                    }

                    dbConnection.Close();
                }

            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }

            return insertStatus;
        }

        /// <summary>
        /// Counts rows with the same date text, time text and clock id, and returns true when at
        /// least one exists. Any error is logged and gives false, which callers treat as not a
        /// duplicate. That includes a null clockDate or clockTime, whose .Value throws.
        /// </summary>
        public bool ISRecordAlreadyExists(DateTime? clockDate, DateTime? clockTime, string employeeClockID)
        {
            Boolean resultBool = false;

            try
            {
                using (SQLiteConnection dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                {

                    var selectquery = @"SELECT count(*) as TotalCount FROM RawClocking where ClockDate=@ClockDate and ClockTime=@ClockTime and EmployeeClockId=@EmployeeClockId ";

                    using (SQLiteCommand sqlCommand = new SQLiteCommand(selectquery, dbConnection))
                    {
                        sqlCommand.Parameters.Add(new SQLiteParameter("@ClockDate", clockDate.Value.ToString("yyyy-MM-dd")));
                        sqlCommand.Parameters.Add(new SQLiteParameter("@ClockTime", clockTime.Value.ToString("HH:mm")));
                        // A null clock id is compared as an empty string. It therefore matches
                        // rows stored with "" but not rows holding NULL, since "=" never matches
                        // NULL.
                        sqlCommand.Parameters.Add(new SQLiteParameter("@EmployeeClockId", (object)employeeClockID ?? string.Empty));

                        // COUNT(*) always yields exactly one row, so ExecuteScalar returns a
                        // number here even when nothing matches.
                        int count = Convert.ToInt32(sqlCommand.ExecuteScalar());

                        resultBool = count > 0;
                    }

                    dbConnection.Close();
                }

            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }

            return resultBool;
        }
        /// <summary>
        /// Overwrites every column of the row with this Id using the model's values, so the model
        /// must carry current values for all fields, including UpdatedToPrimeTime. A null date and
        /// time are written as "0001-01-01" and "00:00", as in InsertRawClocking. An Id with no
        /// matching row changes nothing and raises no error.
        /// </summary>
        public void UpdateRawClocking(RawClockingModel pRawClockingModel)
        {
            try
            {
                using (SQLiteConnection dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                {

                    using (SQLiteCommand sqlCommand = new SQLiteCommand(dbConnection))
                    {
                        sqlCommand.CommandText = @"UPDATE RawClocking SET EmployeeClockId = @EmployeeClockId, ClockDate = @ClockDate, ClockTime = @ClockTime, TerminalID = @TerminalID, ClockStatus = @ClockStatus, UpdatedToPrimeTime = @UpdatedToPrimeTime, ActualClockStatus = @ActualClockStatus WHERE Id = @Id";
                        sqlCommand.Prepare();
                        sqlCommand.Parameters.AddWithValue("@EmployeeClockId", pRawClockingModel.EmployeeClockID);
                        sqlCommand.Parameters.AddWithValue("@TerminalID", pRawClockingModel.TerminalID);
                        sqlCommand.Parameters.AddWithValue("@ClockDate", Convert.ToDateTime(pRawClockingModel.ClockDate).ToString("yyyy-MM-dd"));
                        sqlCommand.Parameters.AddWithValue("@ClockTime", Convert.ToDateTime(pRawClockingModel.ClockTime).ToString("HH:mm"));
                        sqlCommand.Parameters.AddWithValue("@ClockStatus", pRawClockingModel.ClockStatus);
                        sqlCommand.Parameters.AddWithValue("@UpdatedToPrimeTime", pRawClockingModel.UpdatedToPrimeTime);
                        sqlCommand.Parameters.AddWithValue("@ActualClockStatus", pRawClockingModel.ActualClockStatus);
                        // A null Id binds NULL, and "Id = NULL" matches no row.
                        sqlCommand.Parameters.AddWithValue("@Id", pRawClockingModel.Id);
                        sqlCommand.ExecuteNonQuery();
                    }

                    dbConnection.Close();
                }

            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Writes only the UpdatedToPrimeTime flag of the row with the model's Id and leaves the
        /// other columns as they are. Any nonzero value removes the row from GetAllNewRawClocking,
        /// and writing 0 puts it back.
        /// </summary>
        public void UpdateAddedForPrimeTimeStatus(RawClockingModel pRawClockingModel)
        {
            try
            {
                using (SQLiteConnection dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                {

                    using (SQLiteCommand sqlCommand = new SQLiteCommand(dbConnection))
                    {
                        sqlCommand.CommandText = @"UPDATE RawClocking SET UpdatedToPrimeTime = @UpdatedToPrimeTime WHERE Id = @Id";
                        sqlCommand.Prepare();
                        sqlCommand.Parameters.AddWithValue("@UpdatedToPrimeTime", pRawClockingModel.UpdatedToPrimeTime);
                        sqlCommand.Parameters.AddWithValue("@Id", pRawClockingModel.Id);
                        sqlCommand.ExecuteNonQuery();
                    }

                    dbConnection.Close();
                }

            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Returns the punch with the given Id, or null if no row matches. The query uses "IS"
        /// rather than "=", so a null Id matches rows whose Id is NULL instead of matching nothing.
        /// If an error occurs, null is returned as well.
        /// </summary>
        public RawClockingModel GetRawClockingById(int? pRawClockingId)
        {
            RawClockingModel model = new RawClockingModel();
            bool resultData = false;
            try
            {
                using (SQLiteConnection dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                {

                    string selectValue = @"SELECT R.Id, EmployeeClockId, Name, ClockDate, ClockTime,TerminalID,ClockStatus,UpdatedToPrimeTime,ActualClockStatus FROM RawClocking R Left JOIN Employee E ON E.ClockId = R.EmployeeClockId WHERE R.Id is @Id";
                    using (SQLiteCommand sqlCommand = new SQLiteCommand(selectValue, dbConnection))
                    {
                        // The nullable argument is bound as is, which is what lets the "IS"
                        // comparison receive NULL.
                        sqlCommand.Parameters.Add(new SQLiteParameter("@Id", pRawClockingId));
                        using (SQLiteDataReader reader = sqlCommand.ExecuteReader())
                        {

                            // If the join yields several rows for one Id, because more than one
                            // Employee shares that ClockId, each pass replaces the previous model
                            // and the last row read wins.
                            while (reader.Read())
                            {

                                var rawClocking = new RawClockingModel
                                {
                                    Id = int.Parse(reader["Id"].ToString()),
                                    EmployeeClockID = reader["EmployeeClockId"].ToString(),
                                    Name = reader["Name"].ToString(),
                                    ClockDate = (DateTime?)reader["ClockDate"],
                                    ClockTime = (DateTime?)reader["ClockTime"],
                                    TerminalID = Convert.ToInt32(reader["TerminalID"]),
                                    ClockStatus = reader["ClockStatus"].ToString(),
                                    ActualClockStatus = reader["ActualClockStatus"].ToString()

                                };
                                if (reader["UpdatedToPrimeTime"] == DBNull.Value) { rawClocking.UpdatedToPrimeTime = 0; } else { rawClocking.UpdatedToPrimeTime = Convert.ToInt32(reader["UpdatedToPrimeTime"]); }
                                model = rawClocking;
                                resultData = true;
                            }
                            if (!resultData)
                                model = null;
                        }
                    }

                    dbConnection.Close();
                }

            }
            catch (Exception ex)
            {
                // A failure partway through, such as a NULL ClockDate, also discards any model
                // already read.
                model = null;
                errorLogHelper.LogErrorAsync(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return model;
        }

        /// <summary>
        /// Returns punches whose ClockDate falls on any day from pFromDate to pToDate inclusive,
        /// newest date first. If pFromDate is after pToDate, BETWEEN matches nothing and the
        /// collection is empty. Unlike the other queries, this one joins Terminal for TerminalName.
        /// It does not select ActualClockStatus, which stays at its default.
        /// </summary>
        public ObservableCollection<RawClockingModel> GetRawClockingByFromDateAndToDate(DateTime pFromDate, DateTime pToDate)
        {
            var listData = new ObservableCollection<RawClockingModel>();
            try
            {
                using (SQLiteConnection dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                {
                    // E.Name is qualified because Terminal also has a Name column, selected here
                    // as TerminalName. strftime normalizes ClockDate to yyyy-MM-dd, and a stored
                    // value it cannot parse gives NULL, so that row is excluded. Ordering is by
                    // ClockDate only, so punches on the same day come in no fixed order.
                    var sqlQuery = "SELECT R.Id, EmployeeClockId, E.Name, ClockDate, ClockTime, TerminalID, T.Name AS TerminalName, ClockStatus, UpdatedToPrimeTime " +
                                   "FROM RawClocking R " +
                                   "LEFT JOIN Employee E ON E.ClockId = R.EmployeeClockId " +
                                   "LEFT JOIN Terminal T ON T.Id = R.TerminalID " +
                                   "WHERE strftime('%Y-%m-%d', ClockDate) BETWEEN strftime('%Y-%m-%d', @FromDate) AND strftime('%Y-%m-%d', @ToDate) " +
                                   "ORDER BY ClockDate DESC";

                    using (SQLiteCommand sqlCommand = new SQLiteCommand(sqlQuery, dbConnection))
                    {
                        // .Date drops the time of both arguments. A range from 10:30 on one day to
                        // 09:00 on the next therefore becomes two date-only strings, and both
                        // whole days are included.
                        sqlCommand.Parameters.Add(new SQLiteParameter("@FromDate", pFromDate.Date.ToString("yyyy-MM-dd")));
                        sqlCommand.Parameters.Add(new SQLiteParameter("@ToDate", pToDate.Date.ToString("yyyy-MM-dd")));

                        using (SQLiteDataReader reader = sqlCommand.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                var model = new RawClockingModel
                                {
                                    Id = int.Parse(reader["Id"].ToString()),
                                    EmployeeClockID = reader["EmployeeClockId"].ToString(),
                                    Name = reader["Name"].ToString(),
                                    ClockDate = (DateTime?)reader["ClockDate"],
                                    ClockTime = (DateTime?)reader["ClockTime"],
                                    TerminalID = Convert.ToInt32(reader["TerminalID"]),
                                    TerminalName = reader["TerminalName"].ToString(),
                                    ClockStatus = reader["ClockStatus"].ToString()
                                };

                                if (reader["UpdatedToPrimeTime"] == DBNull.Value)
                                {
                                    model.UpdatedToPrimeTime = 0;
                                }
                                else
                                {
                                    model.UpdatedToPrimeTime = Convert.ToInt32(reader["UpdatedToPrimeTime"]);
                                }

                                listData.Add(model);
                            }
                        }
                    }

                    dbConnection.Close();
                }
            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }

            return listData;
        }

        /// <summary>
        /// Counts punches through the same LEFT JOIN as the paged GetAllRawClocking. An Employee
        /// ClockID shared by several rows inflates both counts the same way, so page totals stay
        /// consistent with the pages. Returns 0 on error.
        /// </summary>
        public int GetAllRawClockingCount()
        {
            var totalCount = 0;

            try
            {
                using (SQLiteConnection dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                {

                    var sqlQuery = @"SELECT COUNT(R.Id) AS TotalCount FROM RawClocking R Left JOIN Employee E ON E.ClockID = R.EmployeeClockId";
                    using (SQLiteCommand sqlCommand = new SQLiteCommand(sqlQuery, dbConnection))
                    {

                        using (SQLiteDataReader reader = sqlCommand.ExecuteReader())
                        {

                            while (reader.Read())
                            {
                                // The aggregate returns exactly one row, so this loop runs once.
                                totalCount = int.Parse(reader["TotalCount"].ToString());
                            }

                        }
                    }

                    dbConnection.Close();
                }

            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }

            return totalCount;
        }

        /// <summary>
        /// Returns one page of punches, newest Id first, with pPage counted from 1. The subquery
        /// collects the Ids of the first (pPage - 1) * pPageSize rows in the same Id DESC order and
        /// excludes them, and the outer LIMIT takes the next pPageSize. ActualClockStatus is not
        /// selected, so it keeps its default in these models.
        /// </summary>
        public ObservableCollection<RawClockingModel> GetAllRawClocking(int pPageSize, int pPage)
        {
            var listData = new ObservableCollection<RawClockingModel>();

            try
            {
                using (SQLiteConnection dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                {

                    var selectValue = @"SELECT R.Id, EmployeeClockId, Name, ClockDate, ClockTime,TerminalID,ClockStatus,UpdatedToPrimeTime FROM RawClocking R Left JOIN Employee E ON E.ClockID = R.EmployeeClockId WHERE R.Id NOT IN (SELECT R.Id FROM RawClocking R LEFT JOIN Employee E ON E.ClockID = R.EmployeeClockId ORDER BY R.Id DESC LIMIT @PageLimit) ORDER BY R.Id DESC LIMIT @PageSize ";


                    using (SQLiteCommand sqlCommand = new SQLiteCommand(selectValue, dbConnection))
                    {
                        // Page 3 with pPageSize 20 gives skipValue 40: the newest 40 Ids are
                        // excluded and rows 41 to 60 are returned. Page 1 gives 0, so the subquery
                        // is empty. Page 0 gives a negative value, which SQLite treats as no
                        // limit, so every Id is excluded and the page comes back empty.
                        var skipValue = (pPage - 1) * pPageSize;
                        sqlCommand.Parameters.Add(new SQLiteParameter("@PageSize", pPageSize));
                        sqlCommand.Parameters.Add(new SQLiteParameter("@PageLimit", skipValue));
                        using (SQLiteDataReader reader = sqlCommand.ExecuteReader())
                        {

                            while (reader.Read())
                            {

                                var model = new RawClockingModel
                                {
                                    Id = int.Parse(reader["Id"].ToString()),
                                    EmployeeClockID = reader["EmployeeClockId"].ToString(),
                                    Name = reader["Name"].ToString(),
                                    ClockDate = (DateTime?)reader["ClockDate"],
                                    ClockTime = (DateTime?)reader["ClockTime"],
                                    TerminalID = Convert.ToInt32(reader["TerminalID"]),
                                    ClockStatus = reader["ClockStatus"].ToString()
                                };
                                // As in the other readers, a NULL flag becomes 0.
                                if (reader["UpdatedToPrimeTime"] == DBNull.Value) { model.UpdatedToPrimeTime = 0; } else { model.UpdatedToPrimeTime = Convert.ToInt32(reader["UpdatedToPrimeTime"]); }

                                listData.Add(model);
                            }

                        }
                    }

                    dbConnection.Close();
                }

            }
            catch (Exception ex)
            {
                // The error is only logged, and an empty or partial page is returned.
                errorLogHelper.LogErrorAsync(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }

            return listData;
        }
    }
}
