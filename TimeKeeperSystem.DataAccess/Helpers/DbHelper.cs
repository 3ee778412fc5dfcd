/*
 * Creates, seeds and upgrades a SQLite database file kept beside the program, and runs SQL against
 * it through Dapper. CreateDb builds the file and tables once. UpdateDB then adds the
 * CustomSetting table, any missing columns and a default settings row, so it expects the tables
 * from CreateDb to exist. A shared connection is held in a field and opened on demand by the
 * DbConnection getter, but most statements open their own short-lived connection to the same file
 * path. SeedDatabase runs on the shared field directly, so that connection must be opened before
 * SeedDatabase is called.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using Dapper;
using TimeKeeperSystem.DataAccess.Interfaces;

namespace TimeKeeperSystem.DataAccess.Helpers
{
	public class DbHelper : IDbHelper
	{
        /// <summary>
        /// Shared connection. It may be null or closed, and in that case the getter replaces it
        /// with a new, open one.
        /// </summary>
        private SQLiteConnection _dbConnection;

        public SQLiteConnection DbConnection
        {
            // Reuses the cached connection only while its state is Open. A null, closed or broken
            // one is replaced by a new connection that is opened before return, so the getter
            // never yields null.
            get
            {
                if (_dbConnection != null && _dbConnection.State == ConnectionState.Open)
                {
                    return _dbConnection;
                }

                _dbConnection = new SQLiteConnection($"Data Source={DbFilePath};Version=3;");
                _dbConnection.Open();

                return _dbConnection;
            }
            set
            {
                // Stores the value as given without opening it; the next get replaces it unless it
                // is already open.
                _dbConnection = value;
            }
        }        

        public void CreateDb()
        {
            // Runs only when the file is missing, so an existing database is never reseeded and
            // the default terminal is inserted just once.
            if (!File.Exists(DbFilePath))
            {
                SQLiteConnection.CreateFile(DbFilePath);
                // Reading the property opens the shared connection that SeedDatabase uses through
                // the field; without this read the field could still be null there.
                SQLiteConnection dBConnection = DbConnection;
                SeedDatabase();
                
                //Insert Defult Terminal
                string commandText = $"insert into Terminal (Name, IPAddress, ClockType, PortNumber) values ('Time Attendance Clock', '192.168.1.201','TimeKeeper',5005)";
                // With one argument this binds to the single-parameter overload, since C# prefers
                // a candidate that needs no default argument filled in.
                ExecuteNonQuery(commandText);
            }
        }

        public void UpdateDB() {

            try
            {
                // Dapper opens the closed connection for the command, and the using block disposes
                // it. CREATE TABLE IF NOT EXISTS leaves an existing table and its columns
                // unchanged, which is why the column checks below are still needed.
                using (SQLiteConnection connection = new SQLiteConnection($"Data Source={DbFilePath};Version=3;"))
                {
                    connection.Execute(@"
                    CREATE TABLE IF NOT EXISTS [CustomSetting] (
                        [ID] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                        [CanCollectOnStart] INT,
                        [CanCollectRegualr] INT,
                        [TimeOutForRegularPolling] INT,
                        [CanSendDataToPrimeTime] INT,                        
                        [PrimetimeUserName] NVARCHAR(300),
                        [PrimetimePassword] NVARCHAR(300),
                        [CompanyID] INT
                    )");
                }

                //Added Company Id
                if (!ISFieldExists("CustomSetting", "CompanyID"))
                {
                    // Runs only when an existing CustomSetting table lacks the column; a table
                    // created just above already has it.
                    using (SQLiteConnection connection = new SQLiteConnection($"Data Source={DbFilePath};Version=3;"))
                    {
                        connection.Execute(@"
                ALTER TABLE CustomSetting
ADD COLUMN CompanyID INTEGER;
                    ");
                    }
                }

                if (!ISFieldExists("Terminal", "MacAddress"))
                {
                    using (SQLiteConnection connection = new SQLiteConnection($"Data Source={DbFilePath};Version=3;"))
                    {
                        connection.Execute(@"
                ALTER TABLE Terminal
ADD COLUMN MacAddress NVARCHAR(200);
                    ");
                    }
                }

                if (!ISFieldExists("RawClocking", "ActualClockStatus"))
                {
                    using (SQLiteConnection connection = new SQLiteConnection($"Data Source={DbFilePath};Version=3;"))
                    {
                        connection.Execute(@"
                ALTER TABLE RawClocking
ADD COLUMN ActualClockStatus NVARCHAR(6);
                    ");
                    }
                }

                //Insert Default Custom Setting
                string commandText = "select count(*) from CustomSetting";
                // Convert.ToInt32 accepts whatever numeric type the provider boxes for COUNT(*),
                // where a direct cast to int might not.
                int count = Convert.ToInt32(ExecuteScalar(commandText));
                // Inserts the default row only into an empty table, so repeated calls leave a
                // single row; CompanyID is left out and stays NULL.
                if (count <= 0)
                {
                    string query = $"insert into CustomSetting (CanCollectOnStart, CanCollectRegualr, CanSendDataToPrimeTime, TimeOutForRegularPolling,PrimetimeUserName,PrimetimePassword) values (1,1,1,5,'','')";
                    ExecuteNonQuery(query);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void ExecuteNonQuery(string commandText)
        {
            // The getter opens the shared connection as a side effect; the statement itself runs
            // on a separate connection to the same file.
            if (DbConnection == null)
            {
                throw new System.NullReferenceException("Please provide a connection");
            }            

            using (SQLiteConnection connection = new SQLiteConnection($"Data Source={DbFilePath};Version=3;"))
            {
                connection.Execute(commandText);
            }
        }

        public object ExecuteScalar(string commandText)
        {
            if (DbConnection == null)
            {
                throw new System.NullReferenceException("Please provide a connection");
            }

            using (SQLiteConnection connection = new SQLiteConnection($"Data Source={DbFilePath};Version=3;"))
            {
                // Returns the first column of the first row, for example the row count of a
                // COUNT(*) query.
                return connection.ExecuteScalar(commandText);
            }
        }

        public void ExecuteNonQuery(string commandText, object param = null)
        {
            if (DbConnection == null)
            {
                throw new System.NullReferenceException("Please provide a connection");
            }

            using (SQLiteConnection connection = new SQLiteConnection($"Data Source={DbFilePath};Version=3;"))
            {
                // Dapper binds the public properties of param to the @-named parameters in
                // commandText; with null, no parameters are sent.
                connection.Execute(commandText, param);
            }
        }

        public void SeedDatabase()
        {
            try
            {
                // Uses the field, not the property, so it fails if the shared connection was never
                // opened; CreateDb reads DbConnection first for this reason. Terminal already has
                // MacAddress here, so UpdateDB skips that ALTER on a new database.
                _dbConnection.Execute(@"
                    CREATE TABLE IF NOT EXISTS [Terminal] (
                        [Id] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                        [Name] NVARCHAR(100),
                        [IPAddress] NVARCHAR(50),
                        [MacAddress] NVARCHAR(200),
                        [ClockType] NVARCHAR(50),
                        [PortNumber] Int
                    )");

                _dbConnection.Execute(@"
                    CREATE TABLE IF NOT EXISTS [Employee] (
                        [Id] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                        [Name] NVARCHAR(100),
                        [ClockId] NVARCHAR(100)
                    )");

                _dbConnection.Execute(@"
                    CREATE TABLE IF NOT EXISTS [RawClocking] (
                        [Id] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                        [EmployeeClockId] NVarChar(100),
                        [ClockDate] DATETIME,
                        [ClockTime] DATETIME,
                        [TerminalID] INT,
                        [ClockStatus] NVARCHAR(6),
                        [UpdatedToPrimeTime] INT
                    )");

                // Absence.EmployeeId refers to Employee.Id; SQLite enforces this only when
                // foreign-key checking is switched on for the connection.
                _dbConnection.Execute(@"
                    CREATE TABLE IF NOT EXISTS [Absence] (
                        [Id] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                        [EmployeeId] INTEGER,
                        [FromDate] DATETIME,
                        [ToDate] DATETIME,
                        [FromTime] DATETIME,
                        [ToTime] DATETIME,
                        [AbsenceName] NVARCHAR(200),
                        FOREIGN KEY (EmployeeId) REFERENCES Employee(Id)
                    )");

                // Same definition as in UpdateDB. Both must change together, since either one may
                // be the statement that creates the table.
                _dbConnection.Execute(@"
                    CREATE TABLE IF NOT EXISTS [CustomSetting] (
                        [ID] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                        [CanCollectOnStart] INT,
                        [CanCollectRegualr] INT,
                        [TimeOutForRegularPolling] INT,
                        [CanSendDataToPrimeTime] INT,                        
                        [PrimetimeUserName] NVARCHAR(300),
                        [PrimetimePassword] NVARCHAR(300),
                        [CompanyID] INT
                    )");

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region Helper Methods

        #region IsFieldExist
        public bool ISFieldExists(string tableName, string fieldName)
        {
            bool fieldExists = false;

            if (DbConnection == null)
            {
                throw new System.NullReferenceException("Please provide a connection");
            }

            using (SQLiteConnection connection = new SQLiteConnection($"Data Source={DbFilePath};Version=3;"))
            {

                // Get a list of columns in the table
                string commandText = $"PRAGMA table_info(\"{tableName?.Replace("\"", "\"\"")}\")";
                // Double quotes inside the table name are doubled above, so the name stays one
                // quoted identifier. A null name yields an empty identifier and so no rows.
                IDataReader reader = connection.ExecuteReader(commandText);

                // Loop through the columns and check if the field exists
                while (reader.Read())
                {
                    // The comparison is case-sensitive, so "companyid" does not match a column
                    // declared CompanyID, even though SQLite treats those names as the same.
                    if (reader["Name"].ToString() == fieldName)
                    {
                        fieldExists = true;
                        // Stops at the first match; later rows are not read.
                        break;
                    }
                }

                // Close the data reader
                reader.Close();
            }

            // False both when the table has no such column and when the table does not exist.
            return fieldExists;
        }
        #endregion
        #endregion

        /// <summary>
        /// Built from the calling assembly's file location, so the database lies in the program
        /// folder whatever the working directory is.
        /// </summary>
        private string DbFilePath = Directory.GetParent(Assembly.GetCallingAssembly().Location).FullName + "\\TimeKeeperSystemDatabase.sqlite";

    }
}
