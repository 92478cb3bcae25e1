// Stand-in for the clinic's entity library (Entities, Entities.PrimaryKeys): plain data classes with
// the members the module uses. References to other entities are linked by Id when the seed is loaded.
using System;

namespace Entities.PrimaryKeys
{
    public class PayrollPK
    {
        public int EmployeeID { get; set; }
        public int MonthPayroll { get; set; }
        public int YearPayroll { get; set; }
    }
}

namespace Entities
{
    public abstract class BaseEntity
    {
        /// <summary>The entity itself, for combo boxes whose ValueMember is "Entity".</summary>
        public object Entity { get { return this; } }
    }

    public class GroupEntity : BaseEntity
    {
        public string GroupName { get; set; }
        public bool IsReadOnly { get; set; }
    }

    public class EmployeeEntity : BaseEntity
    {
        public int Id { get; set; }
        public string FirstName { get; set; }
        public string Name { get; set; }
        public DateTime Birthday { get; set; }
        public string MobiPhone { get; set; }
        public string FullName { get { return FirstName + " " + Name; } }
    }

    public class UserEntity : BaseEntity
    {
        public string UserName { get; set; }
        public EmployeeEntity Employee { get; set; }
        public GroupEntity Group { get; set; }
    }

    public class SalaryEntity : BaseEntity
    {
        public int Id { get; set; }
        public EmployeeEntity Employee { get; set; }
        public decimal Salary { get; set; }
        /// <summary>The salary holds from this date until a later one of the same employee.</summary>
        public DateTime ApplyDate { get; set; }
    }

    public abstract class PayrollItemEntity : BaseEntity
    {
        public int Id { get; set; }
        public EmployeeEntity Employee { get; set; }
        public string Description { get; set; }
        public int MonthPayroll { get; set; }
        public int YearPayroll { get; set; }
    }

    public class AdditionalPayrollEntity : PayrollItemEntity
    {
        public decimal AdditionalAmount { get; set; }
    }

    public class SubtractPayrollEntity : PayrollItemEntity
    {
        public decimal SubtractAmount { get; set; }
    }

    public class PayrollEntity : BaseEntity
    {
        public PrimaryKeys.PayrollPK Id { get; set; }
        public EmployeeEntity Employee { get; set; }
        public int MonthPayroll { get; set; }
        public int YearPayroll { get; set; }
        public Receipt_ExpenseEntity Receipt_Expense { get; set; }
        public decimal Amount { get; set; }
        public int IsPay { get; set; }
    }

    public class Receipt_ExpenseEntity : BaseEntity
    {
        public int Id { get; set; }
        public PatientEntity Patient { get; set; }
        public decimal Amount { get; set; }
        public decimal Promotion { get; set; }
        public string Description { get; set; }
        public DateTime OccurringDate { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime LastEditDate { get; set; }
        public EmployeeEntity EmployeeCreating { get; set; }
        public EmployeeEntity EmployeePerform { get; set; }
        /// <summary>1 money taken in, 0 paid out.</summary>
        public int IsReceipt { get; set; }
        public int Type { get; set; }
    }

    public class SupplierEntity : BaseEntity
    {
        public int Id { get; set; }
        public string Supplier_Name { get; set; }
        public int IsLabo { get; set; }
    }

    public class MaterialsEntity : BaseEntity
    {
        public int Id { get; set; }
        public string MaterialsName { get; set; }
        public decimal Price { get; set; }
        public string UnitType { get; set; }
    }

    public class Supplier_MaterialsEntity : BaseEntity
    {
        public SupplierEntity Supplier { get; set; }
        public MaterialsEntity Materials { get; set; }
    }

    public class ExpenseLaboEntity : BaseEntity
    {
        public int Id { get; set; }
        public SupplierEntity SupplierEntity { get; set; }
        public MaterialsEntity MaterialEntity { get; set; }
        public int Quantity { get; set; }
        public decimal Price { get; set; }
        public decimal Amount { get; set; }
        public string Description { get; set; }
        public DateTime Expense_Date { get; set; }
        public DateTime DateSend { get; set; }
        public DateTime DateReceive { get; set; }
    }

    public class InsuranceBranchEntity : BaseEntity
    {
        public string Insurance_Branch_Name { get; set; }
    }

    public class PatientEntity : BaseEntity
    {
        public int Id { get; set; }
        public string FullName { get; set; }
        public int Sex { get; set; }
        public DateTime Birthday { get; set; }
        /// <summary>The parts of a birth date known only in part.</summary>
        public string Day { get; set; }
        public string Month { get; set; }
        public string Year { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public string MobiPhone { get; set; }
        public string Email { get; set; }
        public string IdentityCard { get; set; }
        public string Number_Insurance { get; set; }
        public InsuranceBranchEntity InsuranceBranchEntity { get; set; }

        public int Age
        {
            get
            {
                if (Birthday == DateTime.MinValue) return 0;
                int age = DateTime.Today.Year - Birthday.Year;
                return Birthday.Date > DateTime.Today.AddYears(-age) ? age - 1 : age;
            }
        }
    }

    public class ExaminationEntity : BaseEntity
    {
        public int Id { get; set; }
        public PatientEntity Patient { get; set; }
        public DateTime ExaminationDate { get; set; }
        public string Description { get; set; }
    }

    public class ParamActEntity : BaseEntity
    {
        public string ParamActName { get; set; }
    }

    public class Examination_ActEntity : BaseEntity
    {
        public int Id { get; set; }
        public ExaminationEntity Examination { get; set; }
        public ParamActEntity ParamAct { get; set; }
        public EmployeeEntity Doctor { get; set; }
        public DateTime StartTime { get; set; }
        public decimal Price { get; set; }
        public decimal Promotion { get; set; }
        public int NumberAct { get; set; }
        public string PositionProperty { get; set; }
        public string Description { get; set; }
        public bool IsCommonAct { get; set; }
    }

    public class Act_MaterialsEntity : BaseEntity
    {
        public Examination_ActEntity Examination_Act { get; set; }
        public MaterialsEntity Material { get; set; }
        public int Quantity { get; set; }
    }

    public class Payment_ExaminationActEntity : BaseEntity
    {
        public Examination_ActEntity Examination_ActEntity { get; set; }
        public Receipt_ExpenseEntity Receipt_Expense { get; set; }
        /// <summary>The insured part of the payment.</summary>
        public decimal Amount { get; set; }
        /// <summary>The part the patient paid.</summary>
        public decimal CurrentAmount { get; set; }
        public decimal Promotion { get; set; }
    }

    public class MedicineEntity : BaseEntity
    {
        public string MedicineName { get; set; }
        public string UnitType { get; set; }
    }

    public class PrescriptionEntity : BaseEntity
    {
        public int Id { get; set; }
        public ExaminationEntity Examination { get; set; }
        public string Description { get; set; }
    }

    public class Prescription_DetailEntity : BaseEntity
    {
        public PrescriptionEntity Prescription { get; set; }
        public MedicineEntity Medicine { get; set; }
        public int Quantity { get; set; }
        public string Direction { get; set; }
    }

    public class AppointmentEntity : BaseEntity
    {
        public PatientEntity Patient { get; set; }
        public int DoctorID { get; set; }
        public DateTime StartTime { get; set; }
        public string Content { get; set; }
    }
}
