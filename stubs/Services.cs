// Stand-in for the clinic's services (ISevicesLib, ISevicesLib.Factories): look-ups and sums over the
// in-memory SeedData; every insert, update and delete raises its Monitor event after the change.
using System;
using System.Collections.Generic;
using System.Linq;
using Entities;
using Entities.IO;
using ISevicesLib;
using Monitors;

namespace ISevicesLib
{
    public interface IBusinessServices
    {
        IList<SalaryEntity> SelectAllSalaryOfEmployeeByDateTime(int month, int year);
        IList<AdditionalPayrollEntity> SelectAllAdditionalPayroll();
        IList<AdditionalPayrollEntity> SelectAllAdditionalPayrollByEmployeeAndDatetime(EmployeeEntity employee, int month, int year);
        decimal SumAdditionalPayroll(EmployeeEntity employee, int month, int year);
        void InsertAdditionalPayroll(AdditionalPayrollEntity entity);
        void UpdateAdditionalPayroll(AdditionalPayrollEntity entity);
        void DeleteAdditionalPayroll(AdditionalPayrollEntity entity);
        IList<SubtractPayrollEntity> SelectAllSubtractPayroll();
        IList<SubtractPayrollEntity> SelectAllSubtractPayrollByEmployeeAndDatetime(EmployeeEntity employee, int month, int year);
        decimal SumSubtractPayroll(EmployeeEntity employee, int month, int year);
        void InsertSubtractPayroll(SubtractPayrollEntity entity);
        void UpdateSubtractPayroll(SubtractPayrollEntity entity);
        void DeleteSubtractPayroll(SubtractPayrollEntity entity);
        decimal SumPayroll(EmployeeEntity employee, int month, int year);
        bool CheckIsPayOfPayRoll(int month, int year, EmployeeEntity employee);
        PayrollEntity SelectPayrollById(int month, int year, EmployeeEntity employee);
        void InsertPayroll(PayrollEntity entity);
        void UpdatePayroll(PayrollEntity entity);
        void DeletePayroll(PayrollEntity entity);
        IList<Receipt_ExpenseEntity> SelectAllReceipt_Expense();
        IList<Receipt_ExpenseEntity> SelectAllReceipt_Expense_ByIdPatient(int idPatient);
        void InsertReceipt_Expense(Receipt_ExpenseEntity entity);
        void UpdateReceipt_Expense(Receipt_ExpenseEntity entity);
        void DeleteReceipt_Expense(Receipt_ExpenseEntity entity);
        PatientEntity SelectPatientById(int id, bool withDetails);
        EmployeeEntity SelectEmployeeByIdWithNoPicture(int id);
        Examination_ActEntity SelectExamination_ActById(int id, bool withDetails);
        Examination_ActEntity SelectExamination_ActIsCommonActByExaminationId(int idExamination);
        IList<Prescription_DetailEntity> SelectPre_DetailByPre(PrescriptionEntity prescription);
        IList<Act_MaterialsEntity> SelectAllAct_Materials(bool withDetails);
        IList<PatientEntity> SelectAllPatient();
        IList<ExaminationEntity> SelectExaminationByPatientId(int idPatient);
        IList<Examination_ActEntity> SelectExamination_ActByExaminationId(int idExamination);
        IList<Payment_ExaminationActEntity> SelectPayment_ExaminationActByExamination_ActId(int idExamination_Act);
        IList<Payment_ExaminationActEntity> SelectPayment_ExaminationActByReceipt_ExpenseId(int idReceipt_Expense);
        void InsertPayment_ExaminationAct(Payment_ExaminationActEntity entity);
        IList<PrescriptionEntity> SelectPrescriptionByExaminationId(int idExamination);
        IList<AppointmentEntity> SelectAppointmentByPatientId(int idPatient);
    }

    public interface IParamServices
    {
        IList<SupplierEntity> SelectAllSupplierByIsLabo(int isLabo);
        IList<Supplier_MaterialsEntity> SelectSupplier_MaterialsByIdSupplier(int idSupplier);
        IList<MaterialsEntity> SelectAllMaterials();
        IList<ExpenseLaboEntity> SelectAllExpenseLaboEntity();
        IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByIdLabo(int idLabo);
        IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByIdMaterialLabo(int idMaterial);
        IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByIdLaboAndIdMaterial(int idLabo, int idMaterial);
        IList<ExpenseLaboEntity> SelectAllExpenseLaboByDateTime(DateTime from, DateTime to);
        IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByIdDateTimeLabo(int idLabo, DateTime from, DateTime to);
        IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByIdDateTimeMaterialLabo(int idMaterial, DateTime from, DateTime to);
        IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByDateTimeIdLaboIdMaterial(int idLabo, int idMaterial, DateTime from, DateTime to);
        void InsertExpenseLabo(ExpenseLaboEntity entity);
        void UpdateExpenseLabo(ExpenseLaboEntity entity);
        void DeleteExpenseLabo(ExpenseLaboEntity entity);
    }

    public interface IPermissionServices
    {
    }
}

namespace ISevicesLib.Factories
{
    public abstract class AbstractServiceFactory
    {
        private static AbstractServiceFactory factory;

        public static AbstractServiceFactory getServiceFactory()
        {
            if (factory == null) factory = new SupportLibrary.Entities.MemoryServiceFactory();
            return factory;
        }

        public abstract IBusinessServices CreateBusinessServices();
        public abstract IParamServices CreateParamServices();
        public abstract IPermissionServices CreatePermissionServices();
    }
}

namespace SupportLibrary.Entities
{
    public class MemoryServiceFactory : ISevicesLib.Factories.AbstractServiceFactory
    {
        public override IBusinessServices CreateBusinessServices() { return new Communication.Commons.Defines.CmdDefines.BusinessServices(); }
        public override IParamServices CreateParamServices() { return new Communication.Commons.Defines.PropertyDefines.ParamServices(); }
        public override IPermissionServices CreatePermissionServices() { return new SupportLibrary.Commons.Defines.PermissionServices(); }
    }
}

namespace SupportLibrary.Commons.Defines
{
    public class PermissionServices : IPermissionServices
    {
    }
}

namespace Communication.Commons.Defines.CmdDefines
{
    public class BusinessServices : IBusinessServices
    {
        private static SeedData Data { get { return SeedData.Load(); } }
        private static Monitor Monitor { get { return Monitor.getMonitor(); } }

        private static bool Of(PayrollItemEntity item, EmployeeEntity employee, int month, int year)
        {
            return item.Employee.Id == employee.Id && item.MonthPayroll == month && item.YearPayroll == year;
        }

        private static void Replace<T>(List<T> list, T entity, Predicate<T> same)
        {
            int index = list.FindIndex(same);
            if (index >= 0) list[index] = entity;
        }

        /// <summary>Each employee's salary that holds in the month: the latest one applied by its last day.</summary>
        public IList<SalaryEntity> SelectAllSalaryOfEmployeeByDateTime(int month, int year)
        {
            return Data.Salaries.Where(s => s.ApplyDate.Year * 12 + s.ApplyDate.Month <= year * 12 + month).GroupBy(s => s.Employee.Id)
                .Select(g => g.OrderBy(s => s.ApplyDate).Last()).OrderBy(s => s.Employee.Id).ToList();
        }

        public IList<AdditionalPayrollEntity> SelectAllAdditionalPayroll() { return Data.AdditionalPayrolls.ToList(); }

        public IList<AdditionalPayrollEntity> SelectAllAdditionalPayrollByEmployeeAndDatetime(EmployeeEntity employee, int month, int year)
        {
            return Data.AdditionalPayrolls.Where(a => Of(a, employee, month, year)).ToList();
        }

        public decimal SumAdditionalPayroll(EmployeeEntity employee, int month, int year)
        {
            return SelectAllAdditionalPayrollByEmployeeAndDatetime(employee, month, year).Sum(a => a.AdditionalAmount);
        }

        public void InsertAdditionalPayroll(AdditionalPayrollEntity entity)
        {
            Data.AdditionalPayrolls.Add(entity);
            Monitor.InsertAdditionalPayroll(entity);
        }

        public void UpdateAdditionalPayroll(AdditionalPayrollEntity entity)
        {
            Replace(Data.AdditionalPayrolls, entity, a => a.Id == entity.Id);
            Monitor.UpdateAdditionalPayroll(entity);
        }

        public void DeleteAdditionalPayroll(AdditionalPayrollEntity entity)
        {
            Data.AdditionalPayrolls.RemoveAll(a => a.Id == entity.Id);
            Monitor.DeleteAdditionalPayroll(entity);
        }

        public IList<SubtractPayrollEntity> SelectAllSubtractPayroll() { return Data.SubtractPayrolls.ToList(); }

        public IList<SubtractPayrollEntity> SelectAllSubtractPayrollByEmployeeAndDatetime(EmployeeEntity employee, int month, int year)
        {
            return Data.SubtractPayrolls.Where(s => Of(s, employee, month, year)).ToList();
        }

        public decimal SumSubtractPayroll(EmployeeEntity employee, int month, int year)
        {
            return SelectAllSubtractPayrollByEmployeeAndDatetime(employee, month, year).Sum(s => s.SubtractAmount);
        }

        public void InsertSubtractPayroll(SubtractPayrollEntity entity)
        {
            Data.SubtractPayrolls.Add(entity);
            Monitor.InsertSubtractPayroll(entity);
        }

        public void UpdateSubtractPayroll(SubtractPayrollEntity entity)
        {
            Replace(Data.SubtractPayrolls, entity, s => s.Id == entity.Id);
            Monitor.UpdateSubtractPayroll(entity);
        }

        public void DeleteSubtractPayroll(SubtractPayrollEntity entity)
        {
            Data.SubtractPayrolls.RemoveAll(s => s.Id == entity.Id);
            Monitor.DeleteSubtractPayroll(entity);
        }

        private static bool SameKey(PayrollEntity payroll, int employeeId, int month, int year)
        {
            return payroll.Id.EmployeeID == employeeId && payroll.Id.MonthPayroll == month && payroll.Id.YearPayroll == year;
        }

        public decimal SumPayroll(EmployeeEntity employee, int month, int year)
        {
            return Data.Payrolls.Where(p => SameKey(p, employee.Id, month, year)).Sum(p => p.Amount);
        }

        public bool CheckIsPayOfPayRoll(int month, int year, EmployeeEntity employee)
        {
            return Data.Payrolls.Any(p => SameKey(p, employee.Id, month, year) && p.IsPay == 1);
        }

        public PayrollEntity SelectPayrollById(int month, int year, EmployeeEntity employee)
        {
            return Data.Payrolls.FirstOrDefault(p => SameKey(p, employee.Id, month, year));
        }

        public void InsertPayroll(PayrollEntity entity)
        {
            Data.Payrolls.Add(entity);
            Monitor.InsertPayroll(entity);
        }

        public void UpdatePayroll(PayrollEntity entity)
        {
            Replace(Data.Payrolls, entity, p => SameKey(p, entity.Id.EmployeeID, entity.Id.MonthPayroll, entity.Id.YearPayroll));
            Monitor.UpdatePayroll(entity);
        }

        public void DeletePayroll(PayrollEntity entity)
        {
            Data.Payrolls.RemoveAll(p => SameKey(p, entity.Id.EmployeeID, entity.Id.MonthPayroll, entity.Id.YearPayroll));
        }

        public IList<Receipt_ExpenseEntity> SelectAllReceipt_Expense() { return Data.Receipt_Expenses.ToList(); }

        public IList<Receipt_ExpenseEntity> SelectAllReceipt_Expense_ByIdPatient(int idPatient)
        {
            return Data.Receipt_Expenses.Where(r => r.Patient != null && r.Patient.Id == idPatient).ToList();
        }

        public void InsertReceipt_Expense(Receipt_ExpenseEntity entity)
        {
            Data.Receipt_Expenses.Add(entity);
            Monitor.InsertReceipt_Expense(entity);
        }

        public void UpdateReceipt_Expense(Receipt_ExpenseEntity entity)
        {
            Replace(Data.Receipt_Expenses, entity, r => r.Id == entity.Id);
            Monitor.UpdateReceipt_Expense(entity);
        }

        public void DeleteReceipt_Expense(Receipt_ExpenseEntity entity)
        {
            Data.Receipt_Expenses.RemoveAll(r => r.Id == entity.Id);
            Monitor.DeleteReceipt_Expense(entity);
        }

        public PatientEntity SelectPatientById(int id, bool withDetails)
        {
            return Data.Patients.FirstOrDefault(p => p.Id == id);
        }

        public EmployeeEntity SelectEmployeeByIdWithNoPicture(int id)
        {
            return Data.Employees.FirstOrDefault(e => e.Id == id);
        }

        public Examination_ActEntity SelectExamination_ActById(int id, bool withDetails)
        {
            return Data.Examination_Acts.FirstOrDefault(a => a.Id == id);
        }

        public Examination_ActEntity SelectExamination_ActIsCommonActByExaminationId(int idExamination)
        {
            return Data.Examination_Acts.FirstOrDefault(a => a.IsCommonAct && a.Examination.Id == idExamination);
        }

        public IList<Prescription_DetailEntity> SelectPre_DetailByPre(PrescriptionEntity prescription)
        {
            return Data.Prescription_Details.Where(d => d.Prescription.Id == prescription.Id).ToList();
        }

        public IList<Act_MaterialsEntity> SelectAllAct_Materials(bool withDetails) { return Data.Act_Materials.ToList(); }

        public IList<PatientEntity> SelectAllPatient() { return Data.Patients.ToList(); }

        public IList<ExaminationEntity> SelectExaminationByPatientId(int idPatient)
        {
            return Data.Examinations.Where(e => e.Patient.Id == idPatient).ToList();
        }

        public IList<Examination_ActEntity> SelectExamination_ActByExaminationId(int idExamination)
        {
            return Data.Examination_Acts.Where(a => a.Examination.Id == idExamination).ToList();
        }

        public IList<Payment_ExaminationActEntity> SelectPayment_ExaminationActByExamination_ActId(int idExamination_Act)
        {
            return Data.Payment_ExaminationActs.Where(p => p.Examination_ActEntity.Id == idExamination_Act).ToList();
        }

        public IList<Payment_ExaminationActEntity> SelectPayment_ExaminationActByReceipt_ExpenseId(int idReceipt_Expense)
        {
            return Data.Payment_ExaminationActs.Where(p => p.Receipt_Expense.Id == idReceipt_Expense).ToList();
        }

        public void InsertPayment_ExaminationAct(Payment_ExaminationActEntity entity)
        {
            Data.Payment_ExaminationActs.Add(entity);
        }

        public IList<PrescriptionEntity> SelectPrescriptionByExaminationId(int idExamination)
        {
            return Data.Prescriptions.Where(p => p.Examination.Id == idExamination).ToList();
        }

        public IList<AppointmentEntity> SelectAppointmentByPatientId(int idPatient)
        {
            return Data.Appointments.Where(a => a.Patient.Id == idPatient).ToList();
        }
    }
}

namespace Communication.Commons.Defines.PropertyDefines
{
    public class ParamServices : IParamServices
    {
        private static SeedData Data { get { return SeedData.Load(); } }

        public IList<SupplierEntity> SelectAllSupplierByIsLabo(int isLabo)
        {
            return Data.Suppliers.Where(s => s.IsLabo == isLabo).ToList();
        }

        public IList<Supplier_MaterialsEntity> SelectSupplier_MaterialsByIdSupplier(int idSupplier)
        {
            return Data.Supplier_Materials.Where(s => s.Supplier.Id == idSupplier).ToList();
        }

        public IList<MaterialsEntity> SelectAllMaterials() { return Data.Materials.ToList(); }

        /// <summary>The expenses of a labo and a material (0: any), between two dates inclusive (null: any), by Id.</summary>
        private static IList<ExpenseLaboEntity> Select(int idLabo, int idMaterial, DateTime? from, DateTime? to)
        {
            return Data.ExpenseLabos.Where(e => (idLabo == 0 || e.SupplierEntity.Id == idLabo)
                && (idMaterial == 0 || e.MaterialEntity.Id == idMaterial)
                && (from == null || e.Expense_Date.Date >= from.Value.Date)
                && (to == null || e.Expense_Date.Date <= to.Value.Date)).OrderBy(e => e.Id).ToList();
        }

        public IList<ExpenseLaboEntity> SelectAllExpenseLaboEntity() { return Select(0, 0, null, null); }
        public IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByIdLabo(int idLabo) { return Select(idLabo, 0, null, null); }
        public IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByIdMaterialLabo(int idMaterial) { return Select(0, idMaterial, null, null); }
        public IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByIdLaboAndIdMaterial(int idLabo, int idMaterial) { return Select(idLabo, idMaterial, null, null); }
        public IList<ExpenseLaboEntity> SelectAllExpenseLaboByDateTime(DateTime from, DateTime to) { return Select(0, 0, from, to); }
        public IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByIdDateTimeLabo(int idLabo, DateTime from, DateTime to) { return Select(idLabo, 0, from, to); }
        public IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByIdDateTimeMaterialLabo(int idMaterial, DateTime from, DateTime to) { return Select(0, idMaterial, from, to); }
        public IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByDateTimeIdLaboIdMaterial(int idLabo, int idMaterial, DateTime from, DateTime to) { return Select(idLabo, idMaterial, from, to); }

        public void InsertExpenseLabo(ExpenseLaboEntity entity)
        {
            Data.ExpenseLabos.Add(entity);
            Monitor.getMonitor().InsertExpenseLabo(entity);
        }

        public void UpdateExpenseLabo(ExpenseLaboEntity entity)
        {
            int index = Data.ExpenseLabos.FindIndex(e => e.Id == entity.Id);
            if (index >= 0) Data.ExpenseLabos[index] = entity;
            Monitor.getMonitor().UpdateExpenseLabo(entity);
        }

        public void DeleteExpenseLabo(ExpenseLaboEntity entity)
        {
            Data.ExpenseLabos.RemoveAll(e => e.Id == entity.Id);
            Monitor.getMonitor().DeleteExpenseLabo(entity);
        }
    }
}
