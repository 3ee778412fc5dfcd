using System.IO;

namespace TimeKeeperSystem.Helpers
{
    public static class ApplicationConstants
    {
        /// <summary>
        /// The program's folder, without a trailing separator. The report templates lie in its
        /// documents folder.
        /// </summary>
        public static readonly string RootPath = Path.GetDirectoryName(typeof(ApplicationConstants).Assembly.Location);
    }
}
