/*
 * Contract for stored clockings, with listing, insert, update, delete and lookup by nullable id,
 * and an insert-or-update whose checkDuplicates flag defaults to false. ISRecordAlreadyExists
 * tests a date, time and employee clock id combination.
 */
using System;
using System.Collections.ObjectModel;
using TimeKeeperSystem.DataModels.Transaction;

namespace TimeKeeperSystem.DataAccess.Interfaces
{
    public interface IRawClockingRepository
    {
        ObservableCollection<RawClockingModel> GetAllRawClocking();
        int InsertRawClocking(RawClockingModel pRawClockingModel);
        void UpdateRawClocking(RawClockingModel pRawClockingModel);
        void DeleteRawClocking(RawClockingModel pRawClockingModel);
        void InsertOrUpdateRawClocking(RawClockingModel pRawClockingModel,bool checkDuplicates = false);
        RawClockingModel GetRawClockingById(Int32? pRawClockingId);
        bool ISRecordAlreadyExists(DateTime? clockDate, DateTime? clockTime, string employeeClockID);
    }
}
