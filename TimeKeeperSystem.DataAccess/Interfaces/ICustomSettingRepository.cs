/*
 * Contract for reading the single settings object and saving changes to it.
 */
using TimeKeeperSystem.DataModels.Master;
using TimeKeeperSystem.DataModels.Transaction;

namespace TimeKeeperSystem.DataAccess.Interfaces
{
    public interface ICustomSettingRepository
    {
        CustomSettingModel GetAllCustomSetting();
        void UpdateCustomSetting(CustomSettingModel pCustomSettingModel);
    }
}
