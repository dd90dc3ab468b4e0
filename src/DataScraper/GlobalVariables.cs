/*
 * Holds the program's shared state as static fields that any code in the assembly can read and
 * change. These cover product identity and links, licensing and trial data, machine identifiers,
 * and flags for running work. GlobalRegistry builds its key path from super_category and
 * ProductRegistryKey. Fields with no initializer start at their type's default, so the DateTime
 * fields read as DateTime.MinValue until something assigns them. No lock guards any field.
 */
using System;

namespace DataScraper
{
    class GlobalVariables
    {
        internal static string ProductCode = "TCS-DC1021";
        internal static string loginID = "";
        internal static string DeviceIDinLM = "";
        internal static Boolean logInShown = false;
        internal static string Token = "YOUR_API_TOKEN";
        internal static string ServerName = "vendor.example";
        internal static int BuildVersion = 1;
        internal static string UserDashboardURL = "http://vendor.example/";

        internal static string Product_Name = "Web Data Scraper";
        internal static string Product_Version = "v2.5";
        internal static string Product_Code = "TCWDATA";
        internal static string Help = "http://www.vendor.example/";
        internal static string Buy = "http://www.vendor.example/";
        internal static string Offer = "http://www.vendor.example/";
        internal static string Contact = "http://www.vendor.example/";
        internal static string updatefile = "http://www.vendor.example/";
        internal static string download = "http://www.vendor.example/";
        /// <summary>
        /// This is the last segment of the per-user registry path. If it is renamed, OpenRegistry
        /// creates a new empty key, and values stored under the old name are no longer found.
        /// </summary>
        internal static string ProductRegistryKey = "TCWDATA2";
        internal static string RegistrationString = "TCWDATA2";
        /// <summary>
        /// This is the middle segment of the registry path, directly under Software in
        /// HKEY_CURRENT_USER.
        /// </summary>
        internal static string super_category = "Lorsarix";
        /// <summary>
        /// It starts null, so readers must check it before use.
        /// </summary>
        internal static mainFrm mainFormObj = null;
        internal static DateTime Regis_Act_Date;
        internal static DateTime Regis_Exp_Date;
        internal static DateTime Trial_Act_Date;
        internal static DateTime Trial_Exp_Date;
        internal static int numberofdemomail = 25;
        internal static string EncryptedREGstring = "";
        internal static double ActiveDays = 30;

        internal static string DefaultLanguage = "en";

        internal static string System_ID = "";
        internal static string HardDrive_ID = "";
        internal static string MAC_ID = "";
        internal static string Processor_ID = "";
        internal static string ActivationCode = "";

        internal static Boolean savetype = true;
        internal static string filetype = "";

        internal static string tempValue = "";
        internal static int Check_Counter = 0;
        /// <summary>
        /// The value is stored as the enum's name text, here "Trial", so it is compared as a string
        /// and not as the enum value.
        /// </summary>
        internal static string RegisterType = Registration_Type.Trial.ToString();
        internal static bool De_Act_Found = false;
        internal static EntryType EntryStatus = EntryType.Old;
        internal static bool RegistryAccessError = false;
        internal static bool IsRegistered = true;
        internal static bool AutoExtract = true;
        internal static bool FilterApply = false;
        internal static bool EvaluateON = false;
        internal static bool SearchDuplicates = false;
        internal static bool HTMLTagsSearch = false;
        internal static bool IsStartWindow = true;
        internal static bool isTrialRegiastered = false;

        internal static int AllowForFiles = 5;
        /// <summary>
        /// These run-control flags all start cleared. As plain static fields, they are shared by
        /// every thread in the process.
        /// </summary>
        internal static bool IsBusy = false;
        internal static bool PauseState = false;
        internal static bool StopState = false;
        internal static bool ExitState = false;
        internal static bool startCaptureStartForClick = false;
        internal static bool isOutlookExpress = false;

        internal static string browserURL = "";
        internal static string ret_valid_days_str = "#valid_days#";
        internal static string ret_activation_date_str = "#activation_date#";
       
    }
}
