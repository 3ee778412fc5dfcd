/*
 * Carries an employee's Id, Name and ClockId. Each is kept in a backing field that starts as null,
 * so an Id that was never set reads null rather than 0.
 */
namespace TimeKeeperSystem.DataModels.Master
{
    public class EmployeeModel
    {
        private int? _id = null;
        private string _name = null;
        private string _clockId = null;
        
     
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

        /// <summary>
        /// ClockId is a string, so clock codes keep any leading zeros and any non-numeric
        /// characters exactly as given.
        /// </summary>
        public string ClockId
        {
            get
            {
                return _clockId;
            }
            set
            {
                _clockId = value;
            }
        }
    }
}
