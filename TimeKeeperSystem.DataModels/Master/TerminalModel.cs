/*
 * Describes one clock terminal by its identity, network address, port, MAC address and clock type.
 * Id, Name, IPAddress and ClockType use backing fields that start as null. PortNumber and
 * MacAddress are auto-properties that default to 0 and null. The TerminalIPFound flag is left for
 * callers to set.
 */
namespace TimeKeeperSystem.DataModels.Master
{
    public class TerminalModel
    {
        private int? _id = null;
        private string _name = null;
        private string _iPAddress = null;
        private string _clockType = null;
        /// <summary>
        /// Starts false on every new instance, and nothing in this class changes it.
        /// </summary>
        public bool TerminalIPFound { get; set; } = false;
     
        public int? Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public string IPAddress
        {
            get
            {
                return _iPAddress;
            }
            set
            {
                _iPAddress = value;
            }
        }

        public string ClockType
        {
            get
            {
                return _clockType;
            }
            set
            {
                _clockType = value;
            }
        }

        /// <summary>
        /// An unset port reads 0, not null, unlike the nullable Id.
        /// </summary>
        public int PortNumber
        {
            get;
            set;
        }

        public string MacAddress
        {
            get;
            set;
        }
    }
}
