/*
 * Holds one clocking record: the employee's clock ID and name, the date and time, the terminal,
 * status strings and an int update flag. ClockDate and ClockTime never return null, because both
 * getter and setter replace a missing value with midnight, 31 December 9998. Date and time are
 * kept as two separate DateTime values. The string properties format them for display (dd/MM/yyyy
 * and HH:mm) and for SQL (yyyy-MM-dd).
 */
using System;

namespace TimeKeeperSystem.DataModels.Transaction
{
    public class RawClockingModel
    {
        private int? _id = null;
        private string _employeeClockID = null;
        private string _name = null;
        private DateTime? _clockDate = null;
        private DateTime? _clockTime = null;
        private string _terminalName = null;
     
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
        public string EmployeeClockID
        {
            get
            {
                return _employeeClockID;
            }
            set
            {
                _employeeClockID = value;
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
        /// <summary>
        /// A record built with a null date still yields ClockDateSqlString "9998-12-31" and
        /// ClockDateString "31/12/9998" when the culture separator is '/'.
        /// </summary>
        public DateTime? ClockDate
        {
            get
            {
                if(_clockDate == null)
                    return new DateTime(9998, 12, 31, 0, 0, 0);
                else
                    return _clockDate;
            }
            set
            {
                _clockDate = value;
                if (value == null)
                    _clockDate = new DateTime(9998, 12, 31, 0, 0, 0);
            }
        }
        /// <summary>
        /// Only the time-of-day part of this value is formatted, so the date part it carries does
        /// not matter for ClockTimeString.
        /// </summary>
        public DateTime? ClockTime
        {
            get
            {
                if (_clockTime == null)
                    return new DateTime(9998, 12, 31, 0, 0, 0);
                else
                    return _clockTime;
            }
            set
            {
                _clockTime = value;
                if (value == null)
                    _clockTime = new DateTime(9998, 12, 31, 0, 0, 0);
            }
        }
        /// <summary>
        /// A plain int that defaults to 0; this class does not keep it consistent with
        /// TerminalName.
        /// </summary>
        public int TerminalID
        {
            get;
            set;
        }
        public string TerminalName
        {
            get
            {
                return _terminalName;
            }
            set
            {
                _terminalName = value;
            }
        }
        /// <summary>
        /// ClockStatus and ActualClockStatus are independent strings with no link kept between them
        /// here, and either may be null.
        /// </summary>
        public string ClockStatus
        {
            get;
            set;
        }
        public string ClockDateString
        {
            get 
            {
                return Convert.ToDateTime(ClockDate).ToString("dd/MM/yyyy"); 
            }
        }

        /// <summary>
        /// The '-' characters here are literals, not the culture separator, so 5 March 2024 always
        /// gives 2024-03-05.
        /// </summary>
        public string ClockDateSqlString
        {
            get
            {
                return Convert.ToDateTime(ClockDate).ToString("yyyy-MM-dd");
            }
        }

        /// <summary>
        /// Precision is minutes only, so 08:59:59 prints 08:59 because seconds are cut rather than
        /// rounded.
        /// </summary>
        public string ClockTimeString
        {
            get
            {
                return Convert.ToDateTime(ClockTime).ToString("HH:mm"); 
            }
        }

        /// <summary>
        /// An int rather than a bool, and this class never sets it, so a new record reads 0.
        /// </summary>
        public int UpdatedToPrimeTime
        {
            get;
            set;
        }


        /// <summary>
        /// Sits alongside Name, and the class does not keep the two in sync.
        /// </summary>
        public string EmployeeName
        {
            get;
            set;
        }


        public string ActualClockStatus
        {
            get;
            set;
        }

    }
}
