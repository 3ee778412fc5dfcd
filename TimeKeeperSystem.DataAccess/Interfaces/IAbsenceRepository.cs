/*
 * Contract for reading and changing stored absence records, including a combined insert-or-update;
 * lookup takes a nullable id.
 */
using System;
using System.Collections.ObjectModel;
using TimeKeeperSystem.DataModels.Transaction;

namespace TimeKeeperSystem.DataAccess.Interfaces
{
    public interface IAbsenceRepository
    {
        ObservableCollection<AbsenceModel> GetAllAbsence();
        int InsertAbsence(AbsenceModel pAbsenceModel);
        void UpdateAbsence(AbsenceModel pAbsenceModel);
        void DeleteAbsence(AbsenceModel pAbsenceModel);
        void InsertOrUpdateAbsence(AbsenceModel pAbsenceModel);
        AbsenceModel GetAbsenceById(Int32? pAbsenceId);
    }
}
