/*
 * Contract for terminal storage: listing, insert, update, delete, insert-or-update and lookup by
 * nullable id, plus checks for an existing name or IP address.
 */
using System;
using System.Collections.ObjectModel;
using TimeKeeperSystem.DataModels.Master;

namespace TimeKeeperSystem.DataAccess.Interfaces
{
    public interface ITerminalRepository
    {
        ObservableCollection<TerminalModel> GetAllTerminal();
        int InsertTerminal(TerminalModel pTerminalModel);
        void UpdateTerminal(TerminalModel pTerminalModel);
        void DeleteTerminal(TerminalModel pTerminalModel);
        void InsertOrUpdateTerminal(TerminalModel pTerminalModel);
        bool IsTerminalNameExist(TerminalModel pTerminalModel);
        TerminalModel GetTerminalById(Int32? pTerminalId);
        bool IsTerminalIPAddressExist(TerminalModel pTerminalModel);
    }
}
