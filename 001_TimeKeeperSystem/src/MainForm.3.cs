using System.Windows.Forms;
using TimeKeeperSystem.DataModels;
using TimeKeeperSystem.Helpers.GeneralHelpers;
using TimeKeeperSystem.DataModels.MachineLearning;
using TimeKeeperSystem.DataAccess.MachineLearningDataAccess;
using TimeKeeperSystem.DataAccess.DBAccess;
using TimeKeeperSystem.Services.PollingService;
using System.Security.Permissions;
using Microsoft.Win32;
using TimeKeeperSystem.Services.TimeProcessor;
using TimeKeeperSystem.Services.TimeProcessorService;
using TimeKeeperSystem.DataModels.Account;
using TimeKeeperSystem.Services.AccountServices;
using TimeKeeperSystem.Services.EmployeeServices;
using TimeKeeperSystem.Services.AccessToken;
using TimeKeeperSystem.DataAccess;
using TimeKeeperSystem.DataModels.MachineLearning.MachineLearningColumnValue;
using ChilkatSoft;
using TimeKeeperSystem.DataModels.Shift;
using TimeKeeperSystem.DataAccess.ShiftProfileAccess;
using TimeKeeperSystem.DataAccess.ShiftTableAccess;
using TimeKeeperSystem.DataAccess.ShiftAssignmentAccess;
using NetFwTypeLib;
using WindowsFirewallHelper;
using TimeKeeperSystem.DataModels.ServiceManager;
using TimeKeeperSystem.Systems.License;
using TimeKeeperSystem.Utilities.DatabaseUtility;
using System.Net.NetworkInformation;
using TimeKeeperSystem.DataModels.Transaction;
using TimeKeeperSystem.DataAccess.AbsenceAccess;
using TimeKeeperSystem.Services.AbsenceServices;
using TimeKeeperSystem.Systems.ErrorLogger;
using ShellProvider;
using System.Net.Sockets;
using TimeKeeperSystem.Interface.User;
using HiqPdf;
using TimeKeeperSystem.CommonUI;
using TimeKeeperSystem.Interface.Attendance;
using TimeKeeperSystem.DataModels.ZipData;
using TimeKeeperSystem.DataAccess.ZipSystemAccess;
using TimeKeeperSystem.Services.ZipSystemService;
using TimeKeeperSystem.DataModels.Transaction.ShiftGeneratorBuilder;

namespace TimeKeeperSystem
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// Static lock target, so it is shared by every MainForm instance and thread.
        /// </summary>
        private static readonly object _object = new object();
        /// <summary>
        /// Static flag shared by every MainForm instance; it starts false until code elsewhere sets
        /// it.
        /// </summary>
        private static bool isPingResultGenerated = false;
    }
}
