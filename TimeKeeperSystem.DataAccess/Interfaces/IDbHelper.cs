/*
 * Contract for the shared connection, database creation, seeding and statement execution;
 * ExecuteScalar, UpdateDB and ISFieldExists are left off.
 */
using System.Data.SQLite;

namespace TimeKeeperSystem.DataAccess.Interfaces
{
	public interface IDbHelper
	{
        SQLiteConnection DbConnection { get; set; }
        void CreateDb();
        void ExecuteNonQuery(string commandText);
        void ExecuteNonQuery(string commandText, object param = null);
        void SeedDatabase();
    }
}
