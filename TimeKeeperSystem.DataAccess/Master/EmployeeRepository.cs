/*
 * Stores and reads employee rows (Id, Name, ClockId) in a SQLite Employee table behind
 * IEmployeeRepository. Each method builds its own SQLiteConnection from dbHelper.DbConnection
 * inside a using block. It runs one parameterized statement, plus a rowid lookup after an insert,
 * and disposes everything before returning, so calls share no connection, transaction or cached
 * state. Errors never reach the caller: each method catches the exception, passes it to
 * errorLogHelper.LogErrorAsync with the class and method name, and returns a fallback value
 * instead. The two Is...Exist queries compare case-insensitively and can exclude the record being
 * edited, while the write methods run no duplicate checks of their own.
 */
using System;
using System.Collections.ObjectModel;
using System.Data.SQLite;
using TimeKeeperSystem.DataAccess.Helpers;
using TimeKeeperSystem.DataAccess.Interfaces;
using TimeKeeperSystem.DataModels.Master;

namespace TimeKeeperSystem.DataAccess.Master
{
    public class EmployeeRepository : IEmployeeRepository
    {
        #region "Fields"
        /// <summary>
        /// Supplies the connection setting; every method creates a fresh SQLiteConnection from it
        /// rather than keeping one open on this instance.
        /// </summary>
        private readonly DbHelper dbHelper = new DbHelper();
        /// <summary>
        /// Receives each caught exception with the class and method name; after it is called, the
        /// failing method returns its fallback value instead of rethrowing.
        /// </summary>
        private readonly ErrorLogHelper errorLogHelper = new ErrorLogHelper();
        #endregion

        #region "Public Methods"
        /// <summary>
        /// This method is used to delete the employee
        /// </summary>
        /// <param name="pEmployeeModel"></param>
        public void DeleteEmployee(EmployeeModel pEmployeeModel)
        {
            // Any failure, such as a bad connection setting or a locked database, is logged and
            // swallowed, so callers get no sign that the delete did not happen.
            try
            {
                using (var dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                using (var dbCommand = new SQLiteCommand(dbConnection))
                {
                    // Deleting an Id that has no row affects zero rows and is not treated as an
                    // error.
                    dbCommand.CommandText = "DELETE FROM Employee WHERE Id = @Id";
                    dbCommand.Prepare();

                    // A null Id binds as NULL, and Id = NULL matches no row, so nothing is
                    // deleted.
                    dbCommand.Parameters.AddWithValue("@Id", pEmployeeModel.Id);

                    dbCommand.ExecuteNonQuery();
                    dbConnection.Close();
                }
            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync("EmployeeRepository", "DeleteEmployee", ex);
            }
        }

        /// <summary>
        /// This method is used to all the employee
        /// </summary>
        public ObservableCollection<EmployeeModel> GetAllEmployee()
        {
            // Created before the try so the caller always receives a collection. It is empty when
            // the table has no rows or the query fails before any row is read, and partly filled
            // if a later row fails to convert.
            ObservableCollection<EmployeeModel> lEmployeeList = new ObservableCollection<EmployeeModel>();

            try
            {
                using (var dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                {
                    // There is no ORDER BY, so rows come in whatever order SQLite returns them;
                    // the paged overload below sorts by Id descending instead.
                    string lSqlCommandTxt = "SELECT Id, Name, ClockId FROM Employee";
                    using (var lDbCommand = new SQLiteCommand(lSqlCommandTxt, dbConnection))
                    {
                        using (var objReader = lDbCommand.ExecuteReader())
                        {
                            while (objReader.Read())
                            {
                                // Id goes through ToString and int.Parse, so a NULL Id (empty
                                // string) or a value beyond int range throws. That ends the loop
                                // and leaves only the rows read so far.
                                EmployeeModel lEmployeeModel = new EmployeeModel
                                {
                                    Id = int.Parse(objReader["Id"].ToString()),
                                    Name = objReader["Name"].ToString(),
                                    ClockId = objReader["ClockId"].ToString()
                                };

                                lEmployeeList.Add(lEmployeeModel);
                            }
                        }
                    }

                    dbConnection.Close();
                }
            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync("EmployeeRepository", "GetAllEmployee", ex);
            }

            return lEmployeeList;
        }

        /// <summary>
        /// This method is used to get the employee based on id
        /// </summary>
        public EmployeeModel GetEmployeeById(int? pEmployeeId)
        {
            // Starts as a blank model, not null. If the query throws, this blank object is
            // returned, while a query that runs and finds no row returns null (set below).
            EmployeeModel lEmployeeModel = new EmployeeModel();
            bool lRecordExist = false;

            try
            {
                using (var dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                {
                    // IS behaves like = for a non-null id, but a null pEmployeeId matches rows
                    // whose Id is NULL instead of comparing as unknown.
                    string lSqlCommandTxt = "SELECT Id, Name, ClockId FROM Employee WHERE Id is @Id";
                    using (var lDbCommand = new SQLiteCommand(lSqlCommandTxt, dbConnection))
                    {
                        lDbCommand.Parameters.Add(new SQLiteParameter("@Id", pEmployeeId));
                        using (var objReader = lDbCommand.ExecuteReader())
                        {
                            // If more than one row matched, each pass overwrites the previous
                            // model, so the last row read wins.
                            while (objReader.Read())
                            {
                                EmployeeModel lEmp = new EmployeeModel
                                {
                                    Id = int.Parse(objReader["Id"].ToString()),
                                    Name = objReader["Name"].ToString(),
                                    ClockId = objReader["ClockId"].ToString()
                                };
                                lEmployeeModel = lEmp;
                                lRecordExist = true;
                            }

                            // Null here tells the caller the id had no row, as distinct from the
                            // blank model returned on an error.
                            if (!lRecordExist)
                            {
                                lEmployeeModel = null;
                            }
                        }
                    }

                    dbConnection.Close();
                }
            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync("EmployeeRepository", "GetEmployeeById", ex);
            }

            return lEmployeeModel;
        }

        /// <summary>
        /// This method is used to insert the employee
        /// </summary>
        /// <param name="pEmployeeModel"></param>
        public int InsertEmployee(EmployeeModel pEmployeeModel)
        {
            // -1 is returned when the insert throws, which sets a failure apart from the usual
            // result of 1 affected row.
            int lAffectedrows = -1;

            try
            {
                using (var dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                using (var dbCommand = new SQLiteCommand(dbConnection))
                {
                    // Id is left out so SQLite assigns it; Name and ClockId are stored exactly as
                    // given, without the lower-casing and trimming the existence checks apply.
                    dbCommand.CommandText = "INSERT INTO Employee(Name, ClockId) VALUES(@Name, @ClockId)";
                    dbCommand.Prepare();

                    dbCommand.Parameters.AddWithValue("@Name", pEmployeeModel.Name);
                    dbCommand.Parameters.AddWithValue("@ClockId", pEmployeeModel.ClockId);
                    lAffectedrows = dbCommand.ExecuteNonQuery();

                    int lLastInsertrowid = 0;
                    // last_insert_rowid() is tracked per connection, so it has to run on this same
                    // connection after the insert to see the new row's id. The value is read into
                    // lLastInsertrowid, while the method still returns the affected-row count.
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
                errorLogHelper.LogErrorAsync("EmployeeRepository", "InsertEmployee", ex);
            }

            return lAffectedrows;
        }

        /// <summary>
        /// This method is used to insert or update the employee
        /// </summary>
        /// <param name="pEmployeeModel"></param>
        public void InsertOrUpdateEmployee(EmployeeModel pEmployeeModel)
        {
            // Routing is by null only. An Id of 0 is not null and goes to UpdateEmployee, whereas
            // the existence checks below treat 0 the same as null. The affected-row count from
            // InsertEmployee is dropped, and both paths log rather than throw, so the caller
            // cannot tell whether the save succeeded.
            if (pEmployeeModel.Id != null)
            {
                UpdateEmployee(pEmployeeModel);
            }
            else
            {
                InsertEmployee(pEmployeeModel);
            }
        }

        /// <summary>
        /// This method is used to check whether employee name exits or not
        /// </summary>
        public bool IsEmployeeNameExist(EmployeeModel pEmployeeModel)
        {
            bool lRecordExist = false;

            try
            {
                using (var dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                {
                    string lSqlCommandTxt;
                    // Null or 0 means a record not yet saved, so every row counts. Otherwise the
                    // record's own row is excluded, so saving it unchanged is not flagged.
                    // Example: Id 7 named Ann, saved again as " ANN ", binds Name "ann" and Id 7,
                    // and finds a row only if another employee is named Ann in any case.
                    if (pEmployeeModel.Id == null || pEmployeeModel.Id == 0)
                    {
                        lSqlCommandTxt = "SELECT Id FROM Employee WHERE LOWER(Name) = @Name";
                    }
                    else
                    {
                        lSqlCommandTxt = "SELECT Id FROM Employee WHERE Id != @Id AND LOWER(Name) = @Name";
                    }
                    using (var lDbCommand = new SQLiteCommand(lSqlCommandTxt, dbConnection))
                    {
                        // Repeats the same test so the bound parameters match the placeholders
                        // chosen above; @Id is bound only when the query contains it.
                        if (pEmployeeModel.Id == null || pEmployeeModel.Id == 0)
                        {
                            // Only the input is trimmed; the column side is just lower-cased by
                            // LOWER. A null Name throws here, is logged, and the method returns
                            // false.
                            lDbCommand.Parameters.AddWithValue("@Name", pEmployeeModel.Name.ToLower().Trim());
                        }
                        else
                        {
                            lDbCommand.Parameters.AddWithValue("@Id", pEmployeeModel.Id);
                            lDbCommand.Parameters.AddWithValue("@Name", pEmployeeModel.Name.ToLower().Trim());
                        }
                        using (var objReader = lDbCommand.ExecuteReader())
                        {
                            // The first matching row is enough; returning from inside the using
                            // blocks still disposes the reader, command and connection.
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
                errorLogHelper.LogErrorAsync("EmployeeRepository", "IsEmployeeNameExist", ex);
            }

            // Reached with false when no row matched or when the query failed, so a database error
            // reads the same as a free name.
            return lRecordExist;
        }

        /// <summary>
        /// This method is used to check whether employee clock id exits or not
        /// </summary>
        public bool IsEmployeeClockIdExist(EmployeeModel pEmployeeModel)
        {
            bool lRecordExist = false;

            try
            {
                using (var dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                {
                    string lSqlCommandTxt;
                    // Uses the same new-versus-existing split as IsEmployeeNameExist: null or 0
                    // checks all rows, and any other Id excludes its own row.
                    if (pEmployeeModel.Id == null || pEmployeeModel.Id == 0)
                    {
                        lSqlCommandTxt = "SELECT Id FROM Employee WHERE LOWER(ClockId) = @ClockId";
                    }
                    else
                    {
                        lSqlCommandTxt = "SELECT Id FROM Employee WHERE Id != @Id AND LOWER(ClockId) = @ClockId";
                    }
                    using (var lDbCommand = new SQLiteCommand(lSqlCommandTxt, dbConnection))
                    {
                        if (pEmployeeModel.Id == null || pEmployeeModel.Id == 0)
                        {
                            // The comparison is lower-cased and trimmed, so a stored "AB12" and an
                            // input of "ab12 " count as the same clock id. A null ClockId throws,
                            // is logged, and yields false.
                            lDbCommand.Parameters.AddWithValue("@ClockId", pEmployeeModel.ClockId.ToLower().Trim());
                        }
                        else
                        {
                            lDbCommand.Parameters.AddWithValue("@Id", pEmployeeModel.Id);
                            lDbCommand.Parameters.AddWithValue("@ClockId", pEmployeeModel.ClockId.ToLower().Trim());
                        }
                        using (var objReader = lDbCommand.ExecuteReader())
                        {
                            // Stops at the first row found; the using blocks dispose the reader,
                            // command and connection on the way out.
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
                errorLogHelper.LogErrorAsync("EmployeeRepository", "IsEmployeeClockIdExist", ex);
            }

            // False both when no other row holds this clock id and when the query failed.
            return lRecordExist;
        }

        /// <summary>
        /// This method is used to update the employee
        /// </summary>
        public void UpdateEmployee(EmployeeModel pEmployeeModel)
        {
            // A failure is logged and not rethrown, and an Id with no row updates nothing without
            // error, so the caller cannot tell either case from success.
            try
            {
                using (var dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                using (var dbCommand = new SQLiteCommand(dbConnection))
                {
                    // Both Name and ClockId are overwritten and stored as given, not trimmed or
                    // lower-cased.
                    dbCommand.CommandText = "UPDATE Employee SET Name = @Name, ClockId = @ClockId WHERE Id = @Id";
                    dbCommand.Prepare();

                    dbCommand.Parameters.AddWithValue("@Name", pEmployeeModel.Name);
                    dbCommand.Parameters.AddWithValue("@ClockId", pEmployeeModel.ClockId);
                    // A null Id binds NULL, and Id = NULL matches no row.
                    dbCommand.Parameters.AddWithValue("@Id", pEmployeeModel.Id);

                    dbCommand.ExecuteNonQuery();
                    dbConnection.Close();
                }
            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync("EmployeeRepository", "UpdateEmployee", ex);
            }
        }

        /// <summary>
        /// This method is used to all the Employee Count
        /// </summary>
        public int GetAllEmployeeCount()
        {
            // Stays 0 when the count query fails, so an error looks the same as an empty table.
            int TotalCount = 0;

            try
            {
                using (var dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                {
                    // COUNT(Id) counts only rows with a non-NULL Id.
                    string lSqlCommandTxt = "SELECT COUNT(Id) AS TotalCount FROM Employee";

                    using (var lDbCommand = new SQLiteCommand(lSqlCommandTxt, dbConnection))
                    {
                        using (var objReader = lDbCommand.ExecuteReader())
                        {
                            // The aggregate yields exactly one row, so this loop body runs once.
                            while (objReader.Read())
                            {
                                TotalCount = int.Parse(objReader["TotalCount"].ToString());
                            }
                        }
                    }

                    dbConnection.Close();
                }
            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync("EmployeeRepository", "GetAllEmployeeCount", ex);
            }

            return TotalCount;
        }

        /// <summary>
        /// This method is used to all the employee with pagination
        /// </summary>
        public ObservableCollection<EmployeeModel> GetAllEmployee(int pPageSize, int pPage)
        {
            // The result is empty when the page lies past the end, when the query fails, or when
            // the page number is below 1 (see below).
            ObservableCollection<EmployeeModel> lEmployeeList = new ObservableCollection<EmployeeModel>();
            try
            {
                using (var dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                {
                    // Paging works by exclusion. The inner query takes the pageLimit highest Ids,
                    // and the outer query returns the next pPageSize rows after them, also highest
                    // Id first.
                    string sqlCommandtxt = "Select Id, Name, ClockId FROM Employee WHERE Id NOT IN (SELECT Id FROM Employee ORDER BY Id DESC LIMIT @PageLimit) ORDER BY Id DESC LIMIT @PageSize ";
                    using (var lDbCommand = new SQLiteCommand(sqlCommandtxt, dbConnection))
                    {
                        // Example: pPage 3 and pPageSize 10 give pageLimit 20, so the 20 highest
                        // Ids are skipped and the 21st to 30th highest are returned. Page 1 gives
                        // 0, the inner query returns nothing, and the first 10 rows come back.
                        // Page 0 gives -10, and SQLite reads a negative LIMIT as no limit, so
                        // every Id is excluded and the page is empty.
                        int pageLimit = (pPage - 1) * pPageSize;

                        // Parameters are matched to placeholders by name, so the order they are
                        // added here does not matter.
                        lDbCommand.Parameters.Add(new SQLiteParameter("@PageSize", pPageSize));
                        lDbCommand.Parameters.Add(new SQLiteParameter("@PageLimit", pageLimit));

                        using (var objReader = lDbCommand.ExecuteReader())
                        {
                            while (objReader.Read())
                            {
                                EmployeeModel lEmployeeModel = new EmployeeModel
                                {
                                    Id = int.Parse(objReader["Id"].ToString()),
                                    Name = objReader["Name"].ToString(),
                                    ClockId = objReader["ClockId"].ToString()
                                };

                                // Rows are added in the query's descending Id order, so the
                                // collection shows the highest Id first.
                                lEmployeeList.Add(lEmployeeModel);
                            }
                        }
                    }

                    dbConnection.Close();
                }

            }
            catch (Exception ex)
            {
                errorLogHelper.LogErrorAsync("EmployeeRepository", "GetAllEmployee", ex);
            }

            return lEmployeeList;
        }
        #endregion
    }
}
