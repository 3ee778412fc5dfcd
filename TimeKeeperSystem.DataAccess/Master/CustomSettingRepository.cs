/*
 * Reads and writes the sync settings kept in the CustomSetting table of the local SQLite database.
 * Each method builds its own connection from DbHelper's connection string. Exceptions are passed
 * to the error logger and never reach the caller, so a failure shows up only as the returned model
 * or as a row left unchanged. UpdateCustomSetting finds its row by the model's ID, so a model read
 * by GetAllCustomSetting must keep that ID when it is passed back.
 */
using System;
using System.Data.SQLite;
using TimeKeeperSystem.DataAccess.Helpers;
using TimeKeeperSystem.DataAccess.Interfaces;
using TimeKeeperSystem.DataModels.Master;

namespace TimeKeeperSystem.DataAccess.Master
{
    /// <summary>
    /// Repository for the single row of sync settings.
    /// </summary>
    public class CustomSettingRepository : ICustomSettingRepository
    {
        /// <summary>
        /// Supplies the connection string only; every method creates and disposes its own
        /// connection from it.
        /// </summary>
        private readonly DbHelper dbHelper = new DbHelper();
        /// <summary>
        /// Receives every caught exception, tagged with the runtime class name and the method name.
        /// </summary>
        private readonly ErrorLogHelper errorLogHelper = new ErrorLogHelper();

        /// <summary>
        /// Reads the CustomSetting table. If several rows exist, the last row read wins. If the
        /// table is empty, the method returns null; if an error occurs, it returns a default model.
        /// Every integer column except CompanyID must be non-NULL, because int.Parse of an empty
        /// string throws. A NULL CompanyID is read as 0.
        /// </summary>
        public CustomSettingModel GetAllCustomSetting()
        {
            // This default instance is returned if an exception occurs before any row is read. If
            // the failure comes after a row was read, the last row read is returned instead.
            CustomSettingModel model = new CustomSettingModel();
            // Tells an empty table apart from a row that was read, so that null is returned only
            // in the empty case.
            bool resultData = false;

            try
            {

                using (SQLiteConnection dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                {
                    var selectQry = @"select * from CustomSetting";
                    using (SQLiteCommand sqlCommand = new SQLiteCommand(selectQry, dbConnection))
                    {

                        using (SQLiteDataReader reader = sqlCommand.ExecuteReader())
                        {

                            while (reader.Read())
                            {

                                // The user name and password are read with Convert.ToString and
                                // ToString, so a NULL in either column becomes an empty string
                                // rather than throwing.
                                var emp = new CustomSettingModel
                                {
                                    ID = int.Parse(reader["ID"].ToString()),
                                    CanCollectOnStart = int.Parse(reader["CanCollectOnStart"].ToString()),
                                    CanCollectRegualr = int.Parse(reader["CanCollectRegualr"].ToString()),
                                    TimeOutForRegularPolling = int.Parse(reader["TimeOutForRegularPolling"].ToString()),
                                    CanSendDataToPrimeTime = int.Parse(reader["CanSendDataToPrimeTime"].ToString()),
                                    PrimetimeUserName = Convert.ToString(reader["PrimetimeUserName"]),
                                    PrimetimePassword = reader["PrimetimePassword"].ToString(),
                                    CompanyID = DBNull.Value.Equals(reader["CompanyID"]) ? 0 : Convert.ToInt32(reader["CompanyID"])
                                };
                                model = emp;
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
                errorLogHelper.LogErrorAsync(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return model;
        }

        /// <summary>
        /// Updates only the row whose ID matches the model. If the table has no such row, nothing
        /// is written and no row is created.
        /// </summary>
        public void UpdateCustomSetting(CustomSettingModel pCustomSettingModel)
        {
            try
            {
                using (SQLiteConnection dbConnection = new SQLiteConnection(dbHelper.DbConnection))
                {

                    using (SQLiteCommand sqlCommand = new SQLiteCommand(dbConnection))
                    {
                        sqlCommand.CommandText = @"UPDATE CustomSetting SET CanCollectOnStart = @CanCollectOnStart, CanCollectRegualr = @CanCollectRegualr, TimeOutForRegularPolling = @TimeOutForRegularPolling, CanSendDataToPrimeTime = @CanSendDataToPrimeTime, PrimetimeUserName = @PrimetimeUserName, PrimetimePassword = @PrimetimePassword, CompanyID = @CompanyID WHERE ID = @Id";
                        sqlCommand.Prepare();
                        sqlCommand.Parameters.AddWithValue("@CanCollectOnStart", pCustomSettingModel.CanCollectOnStart);
                        sqlCommand.Parameters.AddWithValue("@CanCollectRegualr", pCustomSettingModel.CanCollectRegualr);
                        sqlCommand.Parameters.AddWithValue("@TimeOutForRegularPolling", pCustomSettingModel.TimeOutForRegularPolling);
                        sqlCommand.Parameters.AddWithValue("@CanSendDataToPrimeTime", pCustomSettingModel.CanSendDataToPrimeTime);
                        sqlCommand.Parameters.AddWithValue("@PrimetimeUserName", pCustomSettingModel.PrimetimeUserName);
                        sqlCommand.Parameters.AddWithValue("@PrimetimePassword", pCustomSettingModel.PrimetimePassword);
                        sqlCommand.Parameters.AddWithValue("@CompanyID", pCustomSettingModel.CompanyID);
                        // ID is the only key in the WHERE clause. A default model returned after a
                        // read error has ID 0, so updating it changes a row only if one has ID 0.
                        sqlCommand.Parameters.AddWithValue("@Id", pCustomSettingModel.ID);
                        // The affected-row count is discarded, so a caller cannot tell an update
                        // that matched no row from one that succeeded.
                        sqlCommand.ExecuteNonQuery();
                    }

                    dbConnection.Close();
                }

            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so a caller sees a failed write the same way as a
                // successful one.
                errorLogHelper.LogErrorAsync(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
