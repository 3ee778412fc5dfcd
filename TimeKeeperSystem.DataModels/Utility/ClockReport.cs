using System;

namespace TimeKeeperSystem.DataModels.Utility
{
    /// <summary>
    /// One row of the In Out report: one employee on one day, with up to three in/out pairs.
    /// </summary>
    public class ClockReport
    {
        public string EmployeeClockID { get; set; }
        public string EmployeeName { get; set; }
        public string ClockDate { get; set; }
        public DateTime In1 { get; set; }
        public DateTime Out1 { get; set; }
        public DateTime In2 { get; set; }
        public DateTime Out2 { get; set; }
        public DateTime In3 { get; set; }
        public DateTime Out3 { get; set; }
        public string TotalDay { get; set; }
        public string TotalDayDecimal { get; set; }
        public string PeriodTotal { get; set; }
        public string PeriodTotalDecimal { get; set; }
    }
}
