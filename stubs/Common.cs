// Stand-ins for the maker's shared libraries: Monitors (change events), CommonVariables (environment),
// AppcationExceptions, Translator, SupportLibrary.Forms (message box), Communication.Commons.Defines
// (formatting helpers) and Communication.Commons.Address (where the stand-ins keep their files).
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Entities;
using Monitors.Events;
using Monitors.Handlers;

namespace Monitors.Events
{
    public class DataChangedEvent
    {
        public DataChangedEvent(object entity) { Entity = entity; }
        public object Entity { get; private set; }
    }
}

namespace Monitors.Handlers
{
    public delegate void ChangeEntityEventHandler(DataChangedEvent e);
}

namespace Monitors
{
    /// <summary>The one monitor of the process: the services raise an event after each change.</summary>
    public class Monitor
    {
        private static Monitor monitor = new Monitor();
        public static Monitor getMonitor() { return monitor; }

        /// <summary>A new monitor for fresh data: forms of the old one hear no more changes.</summary>
        internal static void Renew() { monitor = new Monitor(); }

        public event ChangeEntityEventHandler OnInsertExpenseLabo, OnUpdateExpenseLabo, OnDeleteExpenseLabo;
        public event ChangeEntityEventHandler OnInsertAdditionalPayroll, OnUpdateAdditionalPayroll, OnDeleteAdditionalPayroll;
        public event ChangeEntityEventHandler OnInsertSubtractPayroll, OnUpdateSubtractPayroll, OnDeleteSubtractPayroll;
        public event ChangeEntityEventHandler OnInsertPayroll, OnUpdatePayroll;
        public event ChangeEntityEventHandler OnInsertReceipt_Expense, OnUpdateReceipt_Expense, OnDeleteReceipt_Expense;

        internal void InsertExpenseLabo(object e) { Raise(OnInsertExpenseLabo, e); }
        internal void UpdateExpenseLabo(object e) { Raise(OnUpdateExpenseLabo, e); }
        internal void DeleteExpenseLabo(object e) { Raise(OnDeleteExpenseLabo, e); }
        internal void InsertAdditionalPayroll(object e) { Raise(OnInsertAdditionalPayroll, e); }
        internal void UpdateAdditionalPayroll(object e) { Raise(OnUpdateAdditionalPayroll, e); }
        internal void DeleteAdditionalPayroll(object e) { Raise(OnDeleteAdditionalPayroll, e); }
        internal void InsertSubtractPayroll(object e) { Raise(OnInsertSubtractPayroll, e); }
        internal void UpdateSubtractPayroll(object e) { Raise(OnUpdateSubtractPayroll, e); }
        internal void DeleteSubtractPayroll(object e) { Raise(OnDeleteSubtractPayroll, e); }
        internal void InsertPayroll(object e) { Raise(OnInsertPayroll, e); }
        internal void UpdatePayroll(object e) { Raise(OnUpdatePayroll, e); }
        internal void InsertReceipt_Expense(object e) { Raise(OnInsertReceipt_Expense, e); }
        internal void UpdateReceipt_Expense(object e) { Raise(OnUpdateReceipt_Expense, e); }
        internal void DeleteReceipt_Expense(object e) { Raise(OnDeleteReceipt_Expense, e); }

        private static void Raise(ChangeEntityEventHandler handler, object entity)
        {
            if (handler != null) handler(new DataChangedEvent(entity));
        }
    }
}

namespace CommonVariables
{
    public class ClinicInfo
    {
        public string ClinicName { get; set; }
        public string Address { get; set; }
        public string PhoneNumber { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string WebSite { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public System.Drawing.Image Logo { get; set; }
    }

    public class EnvironmentVars
    {
        private static EnvironmentVars vars;

        public static EnvironmentVars getEnvironmentVars()
        {
            if (vars == null) vars = new EnvironmentVars { ClinicInfo = Entities.IO.SeedData.Load().Clinic };
            return vars;
        }

        /// <summary>No licence is made: the program always runs as a trial.</summary>
        public static bool getIsTrial() { return true; }

        public static CultureInfo getCultureInfo() { return CultureInfo.InvariantCulture; }

        public ClinicInfo ClinicInfo { get; private set; }
    }
}

namespace AppcationExceptions
{
    public class CommonException : Exception
    {
        public CommonException(string message) : base(message) { }
    }
}

namespace Translator
{
    public static class ExceptionTranslator
    {
        public static string Translate(AppcationExceptions.CommonException ex) { return ex.Message; }
        public static string UnknowException(Exception ex) { return "Lỗi không xác định: " + ex.Message; }
    }
}

namespace SupportLibrary.Forms.Dialog
{
    /// <summary>Answers a message box in place of the user.</summary>
    public delegate DialogResult MessageAnswer(string text, MessageBoxButtons buttons);
}

namespace SupportLibrary.Forms
{
    public static class ExMessageBox
    {
        /// <summary>Set only by tests: answers each message box instead of showing it.</summary>
        public static Dialog.MessageAnswer Answer;

        public static DialogResult Show(string text)
        {
            return Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (Answer != null) return Answer(text, buttons);
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}

namespace Communication.Commons.Defines
{
    public static class FunctionCommon
    {
        /// <summary>Writes the number in value with thousands separators into result; other text leaves result as it is.</summary>
        public static void ModifyNumber(string value, ref string result)
        {
            decimal number;
            if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                result = number.ToString("#,##0.##", CultureInfo.InvariantCulture);
        }

        public static string DateTimeToString(DateTime date) { return date.ToString("dd-MM-yyyy"); }

        public static string IntIdToString(int id) { return id.ToString(); }
    }
}

namespace Communication.Commons.Address
{
    /// <summary>Where the stand-ins read their seed data and write printed reports; environment variables may point elsewhere.</summary>
    public static class StubSettings
    {
        public static string SeedDataFile
        {
            get { return Environment.GetEnvironmentVariable("EXPENSEMANAGER_SEED") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SeedData.xml"); }
        }

        public static string PrintFolder
        {
            get { return Environment.GetEnvironmentVariable("EXPENSEMANAGER_PRINT_DIR") ?? Path.Combine(Path.GetTempPath(), "ExpenseManagerPrints"); }
        }
    }
}
