/*
 * Contract for employee storage: listing, insert, update, delete, insert-or-update and lookup by
 * nullable id, plus checks that let callers find an existing name or clock id before saving.
 */
using System;
using System.Collections.ObjectModel;
using TimeKeeperSystem.DataModels.Master;
using TimeKeeperSystem.DataModels.Transaction;

namespace TimeKeeperSystem.DataAccess.Interfaces
{
    public interface IEmployeeRepository
    {
        ObservableCollection<EmployeeModel> GetAllEmployee();
        int InsertEmployee(EmployeeModel pEmployeeModel);
        void UpdateEmployee(EmployeeModel pEmployeeModel);
        void DeleteEmployee(EmployeeModel pEmployeeModel);
        void InsertOrUpdateEmployee(EmployeeModel pEmployeeModel);
        bool IsEmployeeNameExist(EmployeeModel pEmployeeModel);
        EmployeeModel GetEmployeeById(Int32? pEmployeeId);
        bool IsEmployeeClockIdExist(EmployeeModel pEmployeeModel);
    }
}
