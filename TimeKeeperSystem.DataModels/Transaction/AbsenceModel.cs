/*
 * Holds one employee absence with date and time bounds, plus formatted string views of them. The
 * four DateTime? properties never hand back null. Their getters substitute midnight, 31 December
 * 9998, for an unset field, and their setters store that same date when given null. Because of
 * this, the string properties always format a real date. A caller that needs to tell "no date"
 * apart from a real one has to compare against that placeholder.
 */
using System;

namespace TimeKeeperSystem.DataModels.Transaction
{
    public class AbsenceModel
    {
        private int? _id = null;
        private int? _employeeId = null;
        private string _name = null;
        private DateTime? _fromDate = null;
        private DateTime? _toDate = null;
        private DateTime? _fromTime = null;
        private DateTime? _toTime = null;
        private string _absenceName = null;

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
        public int? EmployeeId
        {
            get
            {
                return _employeeId;
            }
            set
            {
                _employeeId = value;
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
        /// Example: after FromDate = null, the field holds 9998-12-31, and FromDateString yields
        /// 31/12/9998 under a culture whose date separator is '/'.
        /// </summary>
        public DateTime? FromDate
        {
            get
            {
                if (_fromDate == null)
                    return new DateTime(9998, 12, 31);
                else
                    return _fromDate;
            }
            set
            {
                _fromDate = value;
                if (value == null)
                    _fromDate = new DateTime(9998, 12, 31);
            }
        }
        public DateTime? ToDate
        {
            get
            {
                if (_toDate == null)
                    return new DateTime(9998, 12, 31);
                else
                    return _toDate;
            }
            set
            {
                _toDate = value;
                if (value == null)
                    _toDate = new DateTime(9998, 12, 31);
            }
        }
        /// <summary>
        /// FromTime and ToTime are full DateTime values, and only their time of day reaches the
        /// string properties. A missing time therefore formats as midnight.
        /// </summary>
        public DateTime? FromTime
        {
            get
            {
                if (_fromTime == null)
                    return new DateTime(9998, 12, 31);
                else
                    return _fromTime;

            }
            set
            {
                _fromTime = value;
                if (value == null)
                    _fromTime = new DateTime(9998, 12, 31);
            }
        }
        public DateTime? ToTime
        {
            get
            {
                if (_toTime == null)
                    return new DateTime(9998, 12, 31);
                else
                    return _toTime;
            }
            set
            {
                _toTime = value;
                if (value == null)
                    _toTime = new DateTime(9998, 12, 31);
            }
        }

        public string AbsenceName 
        {
            get
            {
                return _absenceName;
            }
            set
            {
                _absenceName = value;
            }
        }

        /// <summary>
        /// The '/' in this format is the current culture's date separator, so the output may show
        /// '.' or '-' instead.
        /// </summary>
        public string FromDateString
        {
            get
            {
                return Convert.ToDateTime(FromDate).ToString("dd/MM/yyyy");
            }
        }

        public string ToDateString
        {
            get
            {
                return Convert.ToDateTime(ToDate).ToString("dd/MM/yyyy");
            }
        }

        /// <summary>
        /// Formats a 24-hour time with seconds, so a null FromTime prints 00:00:00.
        /// </summary>
        public string FromTimeString
        {
            get
            {
                return Convert.ToDateTime(FromTime).ToString("HH:mm:ss");
            }
        }

        /// <summary>
        /// Unlike FromTimeString, this drops seconds without rounding, so 14:05:59 prints 14:05.
        /// </summary>
        public string ToTimeString
        {
            get
            {
                return Convert.ToDateTime(ToTime).ToString("HH:mm");
            }
        }
    }
}
