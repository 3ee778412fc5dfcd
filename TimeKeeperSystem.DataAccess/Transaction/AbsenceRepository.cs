/*
 * Stores and reads absence records in an SQLite database, where each record links an employee to a
 * date span, a time span and an absence name. Every data method builds its own connection from the
 * connection value held by the shared DbHelper, runs one parameterized statement and lets the
 * using blocks dispose the command and connection. The read queries join Absence with Employee so
 * each returned AbsenceModel also carries the employee's Name, and an absence without a matching
 * employee row is left out of the lists, the count and the lookup by Id. Exceptions in these
 * methods are caught and passed to the shared ErrorLogHelper, so callers get a fallback value
 * instead: an empty or partly filled list, a zero count, -1 or a blank model. Dates are written as
 * yyyy-MM-dd text and times as HH:mm text, and the date-range filter relies on that layout.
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
    /// Repository behind IAbsenceRepository; InsertOrUpdateAbsence picks between the insert and
    /// update statements, and the paged GetAllAbsence is meant to be used with GetAllAbsenceCount
    /// to work out how many pages there are.
    /// </summary>
    public class AbsenceRepository : IAbsenceRepository
    {
        #region Fields  

        /// <summary>
        /// Supplies the connection value for every method; each call builds a new connection from
        /// it rather than keeping one connection open in this object.
        /// </summary>
        private readonly DbHelper dbHelper = new DbHelper();
        /// <summary>
        /// Receives every caught exception along with the class and method name, so failures show
        /// up in the log rather than reaching the caller.
        /// </summary>
        private readonly ErrorLogHelper errorLogHelper = new ErrorLogHelper();

        #endregion

        #region Public Methods  
        /// <summary>
        /// Removes the row whose Id equals the model's Id; if no row has that Id the statement
        /// affects nothing and the method returns without a signal.
        /// </summary>
        public void DeleteAbsence(AbsenceModel pAbsenceModel)
        {
            try
            {
                using (SQLiteConnection con = new SQLiteConnection(dbHelper.DbConnection))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(con))
                    {
                        cmd.CommandText = "DELETE FROM Absence WHERE Id = @Id";
                        cmd.Prepare();

                        cmd.Parameters.AddWithValue("@Id", pAbsenceModel.Id);

                        cmd.ExecuteNonQuery();
                    }
                    con.Close();
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged, so the caller cannot tell a failed delete from a
                // successful one.
                errorLogHelper.LogErrorAsync(nameof(AbsenceRepository), nameof(DeleteAbsence), ex);
            }
        }

        /// <summary>
        /// Returns every absence that has a matching employee, in whatever order SQLite yields the
        /// joined rows.
        /// </summary>
        public ObservableCollection<AbsenceModel> GetAllAbsence()
        {
            ObservableCollection<AbsenceModel> _AbsenceModelList = new ObservableCollection<AbsenceModel>();
            try
            {
                using (SQLiteConnection con = new SQLiteConnection(dbHelper.DbConnection))
                {
                    // The join fills Name from the Employee table; absences whose EmployeeId has
                    // no employee row are dropped.
                    string sql = $@"SELECT A.Id, EmployeeId, Name, FromDate, ToDate, FromTime, ToTime, AbsenceName FROM Absence A JOIN Employee E ON E.Id = A.EmployeeId";

                    using (SQLiteCommand cmd = new SQLiteCommand(sql, con))
                    {
                        using (SQLiteDataReader dr = cmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                AbsenceModel _AbsenceModel = new AbsenceModel
                                {
                                    Id = int.Parse(dr["Id"].ToString()),
                                    EmployeeId = int.Parse(dr["EmployeeId"].ToString()),
                                    Name = dr["Name"].ToString(),
                                    FromDate = (DateTime?)dr["FromDate"],
                                    ToDate = (DateTime?)dr["ToDate"],
                                    FromTime = (DateTime?)dr["FromTime"],
                                    ToTime = (DateTime?)dr["ToTime"],
                                    AbsenceName = dr["AbsenceName"].ToString()
                                };
                                _AbsenceModelList.Add(_AbsenceModel);
                            }
                        }
                    }
                    con.Close();
                }
            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync(nameof(AbsenceRepository), nameof(GetAllAbsence), ex);
            }
            // After a failure partway through reading, the list holds the rows read up to that
            // point.
            return _AbsenceModelList;
        }

        public ObservableCollection<AbsenceModel> GetFilteredAbsence(DateTime startDate, DateTime endDate)
        {
            ObservableCollection<AbsenceModel> _AbsenceModelList = new ObservableCollection<AbsenceModel>();
            try
            {
                using (SQLiteConnection con = new SQLiteConnection(dbHelper.DbConnection))
                {
                    // A record matches when either its start or its end date falls in the range,
                    // with both bounds inclusive, or when it starts before the range and ends after
                    // it.
                    string sql = $@"SELECT A.Id, EmployeeId, Name, FromDate, ToDate, FromTime, ToTime, AbsenceName FROM Absence A JOIN Employee E ON E.Id = A.EmployeeId where (FromDate between @StartDate and @EndDate) or  (ToDate between @StartDate and @EndDate) or (FromDate < @StartDate and ToDate > @EndDate) ";
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, con))
                    {
                        // Dates are passed as yyyy-MM-dd text, the same layout InsertAbsence and
                        // UpdateAbsence store, so BETWEEN and the comparisons order them correctly
                        // as text; only the date part of the arguments is used.
                        cmd.Parameters.AddWithValue("@StartDate", startDate.ToString("yyyy-MM-dd"));
                        cmd.Parameters.AddWithValue("@EndDate", endDate.ToString("yyyy-MM-dd"));

                        using (SQLiteDataReader dr = cmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                AbsenceModel _AbsenceModel = new AbsenceModel
                                {
                                    Id = int.Parse(dr["Id"].ToString()),
                                    EmployeeId = int.Parse(dr["EmployeeId"].ToString()),
                                    Name = dr["Name"].ToString(),
                                    FromDate = (DateTime?)dr["FromDate"],
                                    ToDate = (DateTime?)dr["ToDate"],
                                    FromTime = (DateTime?)dr["FromTime"],
                                    ToTime = (DateTime?)dr["ToTime"],
                                    AbsenceName = dr["AbsenceName"].ToString()
                                };
                                _AbsenceModelList.Add(_AbsenceModel);
                            }
                        }
                    }
                    con.Close();
                }
            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync(nameof(AbsenceRepository), nameof(GetFilteredAbsence), ex);
            }
            return _AbsenceModelList;
        }

        /// <summary>
        /// Returns the affected row count from the insert, which is 1 on success, and stays -1 if
        /// the insert throws.
        /// </summary>
        public int InsertAbsence(AbsenceModel pAbsenceModel)
        {
            int result = -1;
            try
            {
                using (SQLiteConnection con = new SQLiteConnection(dbHelper.DbConnection))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(con))
                    {
                        cmd.CommandText = "INSERT INTO Absence(EmployeeId, FromDate, ToDate, FromTime, ToTime, AbsenceName) VALUES(@EmployeeId, @FromDate, @ToDate, @FromTime, @ToTime, @AbsenceName)";

                        cmd.Prepare();

                        cmd.Parameters.AddWithValue("@EmployeeId", pAbsenceModel.EmployeeId);
                        // Convert.ToDateTime turns a null nullable date into DateTime.MinValue, so
                        // a missing FromDate or ToDate is stored as 0001-01-01 instead of NULL.
                        cmd.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(pAbsenceModel.FromDate).ToString("yyyy-MM-dd"));
                        cmd.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(pAbsenceModel.ToDate).ToString("yyyy-MM-dd"));
                        // Only hours and minutes are kept; a null FromTime or ToTime becomes 00:00
                        // for the same reason as the dates above.
                        cmd.Parameters.AddWithValue("@FromTime", Convert.ToDateTime(pAbsenceModel.FromTime).ToString("HH:mm"));
                        cmd.Parameters.AddWithValue("@ToTime", Convert.ToDateTime(pAbsenceModel.ToTime).ToString("HH:mm"));
                        cmd.Parameters.AddWithValue("@AbsenceName", pAbsenceModel.AbsenceName);
                        result = cmd.ExecuteNonQuery();
                        int lastInsertId = 0;
                        // Reads the rowid SQLite assigned to the row just inserted on this
                        // connection; the value goes into a local and is not part of the return
                        // value.
                        using (SQLiteCommand cmd2 = new SQLiteCommand("SELECT last_insert_rowid();", con))
                        {
                            using (SQLiteDataReader dr = cmd2.ExecuteReader())
                            {
                                while (dr.Read())
                                {
                                    lastInsertId = int.Parse(dr["last_insert_rowid()"].ToString());
                                }
                            }
                        }

                    }
                    con.Close();
                }
            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync(nameof(AbsenceRepository), nameof(InsertAbsence), ex);
            }

            return result;
        }

        /// <summary>
        /// A model with an Id is treated as existing and updated, and one without an Id is
        /// inserted; the insert's row count is not passed back to the caller.
        /// </summary>
        public void InsertOrUpdateAbsence(AbsenceModel pAbsenceModel)
        {
            if (pAbsenceModel.Id.HasValue)
            {
                UpdateAbsence(pAbsenceModel);
            }
            else
            {
                InsertAbsence(pAbsenceModel);
            }
        }

        /// <summary>
        /// Overwrites every stored column of the row with the matching Id, using the same date and
        /// time text layouts and null handling as InsertAbsence.
        /// </summary>
        public void UpdateAbsence(AbsenceModel pAbsenceModel)
        {
            try
            {
                using (SQLiteConnection con = new SQLiteConnection(dbHelper.DbConnection))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(con))
                    {
                        cmd.CommandText = "UPDATE Absence SET EmployeeId = @EmployeeId, FromDate = @FromDate, ToDate = @ToDate, FromTime = @FromTime, ToTime = @ToTime, AbsenceName = @AbsenceName WHERE Id = @Id";

                        cmd.Prepare();

                        cmd.Parameters.AddWithValue("@EmployeeId", pAbsenceModel.EmployeeId);
                        cmd.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(pAbsenceModel.FromDate).ToString("yyyy-MM-dd"));
                        cmd.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(pAbsenceModel.ToDate).ToString("yyyy-MM-dd"));
                        cmd.Parameters.AddWithValue("@FromTime", Convert.ToDateTime(pAbsenceModel.FromTime).ToString("HH:mm"));
                        cmd.Parameters.AddWithValue("@ToTime", Convert.ToDateTime(pAbsenceModel.ToTime).ToString("HH:mm"));
                        cmd.Parameters.AddWithValue("@AbsenceName", pAbsenceModel.AbsenceName);
                        cmd.Parameters.AddWithValue("@Id", pAbsenceModel.Id);

                        cmd.ExecuteNonQuery();
                    }
                    con.Close();
                }
            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync(nameof(AbsenceRepository), nameof(UpdateAbsence), ex);
            }
        }

        /// <summary>
        /// Returns the matching absence, null when the query runs but finds no row, and the blank
        /// AbsenceModel created below when an exception is caught before any row is read.
        /// </summary>
        public AbsenceModel GetAbsenceById(int? pAbsenceId)
        {
            // Starts as a blank model so that an exception caught before any row is read still
            // returns a non-null object.
            AbsenceModel _AbsenceModel = new AbsenceModel();
            bool hasData = false;
            try
            {
                using (SQLiteConnection con = new SQLiteConnection(dbHelper.DbConnection))
                {
                    // IS works like = but also matches when both sides are NULL, so a null
                    // pAbsenceId looks for rows whose Id is NULL rather than failing.
                    string sql = $@"SELECT A.Id, EmployeeId, Name, FromDate, ToDate, FromTime, ToTime, AbsenceName FROM Absence A JOIN Employee E ON E.Id = A.EmployeeId WHERE A.Id is @Id";

                    using (SQLiteCommand cmd = new SQLiteCommand(sql, con))
                    {
                        cmd.Parameters.Add(new SQLiteParameter("@Id", pAbsenceId));
                        using (SQLiteDataReader dr = cmd.ExecuteReader())
                        {
                            // If more than one row came back, each pass replaces the model, so the
                            // last row read would be returned.
                            while (dr.Read())
                            {
                                AbsenceModel oData = new AbsenceModel();
                                oData.Id = int.Parse(dr["Id"].ToString());
                                oData.EmployeeId = int.Parse(dr["EmployeeId"].ToString());
                                oData.Name = dr["Name"].ToString();
                                oData.FromDate = (DateTime?)dr["FromDate"];
                                oData.ToDate = (DateTime?)dr["ToDate"];
                                oData.FromTime = (DateTime?)dr["FromTime"];
                                oData.ToTime = (DateTime?)dr["ToTime"];
                                oData.AbsenceName = dr["AbsenceName"].ToString();

                                _AbsenceModel = oData;
                                hasData = true;
                            }
                            // Only a query that ran and found no row reaches here with hasData
                            // false, which is what turns the result into null.
                            if (!hasData)
                            {
                                _AbsenceModel = null;
                            }
                        }
                    }
                    con.Close();
                }
            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync(nameof(AbsenceRepository), nameof(GetAbsenceById), ex);
            }
            return _AbsenceModel;
        }

        /// <summary>
        /// Counts only absences that have a matching employee, the same rows the list queries
        /// return, so page counts built from it line up with the paged GetAllAbsence.
        /// </summary>
        public int GetAllAbsenceCount()
        {
            int Totalcount = 0;
            try
            {
                using (SQLiteConnection con = new SQLiteConnection(dbHelper.DbConnection))
                {
                    string sql = $@"SELECT COUNT(A.Id) AS TotalCount FROM Absence A JOIN Employee E ON E.Id = A.EmployeeId";

                    using (SQLiteCommand cmd = new SQLiteCommand(sql, con))
                    {
                        using (SQLiteDataReader dr = cmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                Totalcount = int.Parse(dr["TotalCount"].ToString());
                            }
                        }
                    }
                    con.Close();
                }
            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync(nameof(AbsenceRepository), nameof(GetAllAbsenceCount), ex);
            }
            // Stays 0 when the query fails, which a caller cannot tell apart from an empty table.
            return Totalcount;
        }

        /// <summary>
        /// Returns one page of absences, newest Id first; pPage starts at 1.
        /// </summary>
        public ObservableCollection<AbsenceModel> GetAllAbsence(int pPageSize, int pPage)
        {
            ObservableCollection<AbsenceModel> _AbsenceModelList = new ObservableCollection<AbsenceModel>();
            try
            {
                using (SQLiteConnection con = new SQLiteConnection(dbHelper.DbConnection))
                {
                    // The subquery takes the Ids of all earlier pages and the outer query skips
                    // them before taking pPageSize rows, so both must use the same join and
                    // descending Id order for the pages not to overlap.
                    string sql = $@"SELECT A.Id, EmployeeId, Name, FromDate, ToDate, FromTime, ToTime, AbsenceName FROM Absence A JOIN Employee E ON E.Id = A.EmployeeId WHERE A.Id NOT IN (SELECT A.Id FROM Absence A JOIN Employee E ON E.Id = A.EmployeeId ORDER BY A.Id DESC LIMIT @PageLimit) ORDER BY A.Id DESC LIMIT @PageSize";

                    using (SQLiteCommand cmd = new SQLiteCommand(sql, con))
                    {
                        // Number of rows on earlier pages; for pPage 3 and pPageSize 10 this is (3
                        // - 1) * 10 = 20, so the 20 highest Ids are skipped and the next 10 are
                        // returned. For pPage 1 it is 0 and nothing is skipped. For pPage 0 it is
                        // negative, SQLite reads a negative LIMIT as no limit, every Id is skipped
                        // and the page is empty.
                        int pageLimit = (pPage - 1) * pPageSize;
                        cmd.Parameters.Add(new SQLiteParameter("@PageSize", pPageSize));
                        cmd.Parameters.Add(new SQLiteParameter("@PageLimit", pageLimit));

                        using (SQLiteDataReader dr = cmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                AbsenceModel _AbsenceModel = new AbsenceModel
                                {
                                    Id = int.Parse(dr["Id"].ToString()),
                                    EmployeeId = int.Parse(dr["EmployeeId"].ToString()),
                                    Name = dr["Name"].ToString(),
                                    FromDate = (DateTime?)dr["FromDate"],
                                    ToDate = (DateTime?)dr["ToDate"],
                                    FromTime = (DateTime?)dr["FromTime"],
                                    ToTime = (DateTime?)dr["ToTime"],
                                    AbsenceName = dr["AbsenceName"].ToString()
                                };
                                _AbsenceModelList.Add(_AbsenceModel);
                            }
                        }
                    }
                    con.Close();
                }
            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync(nameof(AbsenceRepository), nameof(GetAllAbsence), ex);
            }
            return _AbsenceModelList;
        }
        #endregion
    }
}
