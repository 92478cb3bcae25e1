// Stand-in data store of the clinic's services: every table in memory, read at start from the XML
// file that StubSettings.SeedDataFile names. References in the file carry only an Id and are linked
// here to the entity of that Id.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using CommonVariables;
using Communication.Commons.Address;

namespace Entities.IO
{
    public class SeedData
    {
        private static SeedData current;

        public ClinicInfo Clinic;
        public List<EmployeeEntity> Employees = new List<EmployeeEntity>();
        public List<UserEntity> Users = new List<UserEntity>();
        public List<SalaryEntity> Salaries = new List<SalaryEntity>();
        public List<AdditionalPayrollEntity> AdditionalPayrolls = new List<AdditionalPayrollEntity>();
        public List<SubtractPayrollEntity> SubtractPayrolls = new List<SubtractPayrollEntity>();
        public List<PayrollEntity> Payrolls = new List<PayrollEntity>();
        public List<PatientEntity> Patients = new List<PatientEntity>();
        public List<ExaminationEntity> Examinations = new List<ExaminationEntity>();
        public List<Examination_ActEntity> Examination_Acts = new List<Examination_ActEntity>();
        public List<PrescriptionEntity> Prescriptions = new List<PrescriptionEntity>();
        public List<Prescription_DetailEntity> Prescription_Details = new List<Prescription_DetailEntity>();
        public List<AppointmentEntity> Appointments = new List<AppointmentEntity>();
        public List<SupplierEntity> Suppliers = new List<SupplierEntity>();
        public List<MaterialsEntity> Materials = new List<MaterialsEntity>();
        public List<Supplier_MaterialsEntity> Supplier_Materials = new List<Supplier_MaterialsEntity>();
        public List<ExpenseLaboEntity> ExpenseLabos = new List<ExpenseLaboEntity>();
        public List<Act_MaterialsEntity> Act_Materials = new List<Act_MaterialsEntity>();
        public List<Receipt_ExpenseEntity> Receipt_Expenses = new List<Receipt_ExpenseEntity>();
        public List<Payment_ExaminationActEntity> Payment_ExaminationActs = new List<Payment_ExaminationActEntity>();

        /// <summary>The data of this process, read from the file on first use.</summary>
        public static SeedData Load()
        {
            if (current == null) Reset();
            return current;
        }

        /// <summary>Reads the file again, dropping every change made since.</summary>
        public static void Reset()
        {
            using (FileStream file = File.OpenRead(StubSettings.SeedDataFile))
                current = (SeedData)new XmlSerializer(typeof(SeedData)).Deserialize(file);
            current.Link();
            Monitors.Monitor.Renew();
        }

        private void Link()
        {
            Dictionary<Type, IList> masters = new Dictionary<Type, IList>();
            foreach (IList list in new IList[] { Employees, Patients, Examinations, Examination_Acts, Prescriptions, Suppliers, Materials, Receipt_Expenses })
                masters[list.GetType().GetGenericArguments()[0]] = list;
            foreach (FieldInfo field in GetType().GetFields())
            {
                IList list = field.GetValue(this) as IList;
                if (list == null) continue;
                foreach (object item in list)
                    foreach (PropertyInfo property in item.GetType().GetProperties())
                    {
                        IList master;
                        object reference = property.CanWrite ? property.GetValue(item, null) : null;
                        if (reference != null && reference != item && masters.TryGetValue(property.PropertyType, out master))
                            property.SetValue(item, Find(master, reference), null);
                    }
            }
        }

        private static object Find(IList master, object reference)
        {
            object id = reference.GetType().GetProperty("Id").GetValue(reference, null);
            foreach (object entity in master)
                if (entity.GetType().GetProperty("Id").GetValue(entity, null).Equals(id)) return entity;
            throw new InvalidDataException(reference.GetType().Name + " " + id + " is not in the seed data.");
        }
    }
}
