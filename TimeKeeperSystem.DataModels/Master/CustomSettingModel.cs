/*
 * Holds one company's settings record, keyed by CompanyID. It stores collection flags, a polling
 * timeout and credentials as plain auto-properties with no validation, so unset ints read 0 and
 * unset strings read null.
 */
namespace TimeKeeperSystem.DataModels.Master
{
    public class CustomSettingModel
    {
        public int ID
        {
            get;
            set;
        }
        /// <summary>
        /// The Can... flags are ints, not bools, so this class accepts and stores any value without
        /// limiting them to 0 or 1.
        /// </summary>
        public int CanCollectOnStart
        {
            get;
            set;
        }
        public int CanCollectRegualr
        {
            get;
            set;
        }
        public int TimeOutForRegularPolling
        {
            get;
            set;
        }
        public int CanSendDataToPrimeTime
        {
            get;
            set;
        }
        public string PrimetimeUserName
        {
            get;
            set;
        }
        public string PrimetimePassword
        {
            get;
            set;
        }
        public int CompanyID
        {
            get;
            set;
        }
    }
}
