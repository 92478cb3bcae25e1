/*
 * Builds a print preview of a patient's payment slip in a Crystal Reports viewer. The constructor
 * stores the patient, receipt and examination ids and the payment, prescription and appointment
 * lists. Loading then reads the patient, the common act, each procedure, the prescription details
 * and the doctors through the business service layer, and fills the tables of one dsPhieuIn
 * dataset. Which of two report layouts gets that dataset depends on whether any prescription was
 * passed. The Print button prints whichever report was bound, and a failure during loading is
 * shown in an error box instead of propagating.
 */
using CommonVariables;
using ISevicesLib.Factories;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Communication.Commons.Defines;
using Communication.Commons.Defines.CmdDefines;
using Communication.Commons.Defines.PropertyDefines;
using Entities;
using BaseImplementModule.Commons.Forms;
using ISevicesLib;
using System.Drawing.Imaging;
using SupportLibrary.Commons.Defines;
using System.Drawing;
using SupportLibrary.Forms;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace ExpenseManager.Functions.Forms
{
    public partial class frmPhieuIn : BaseDialog
    {
        EnvironmentVars envirment = EnvironmentVars.getEnvironmentVars();
        bool isTrial = EnvironmentVars.getIsTrial();
        int idPatient = 0, idReceiptExpense = 0, idExamination = 0;
        /// <summary>
        /// Captured once, when the form object is created; its day, month and year are the date
        /// printed on the slip.
        /// </summary>
        DateTime ngayThangNamThu = DateTime.Now;
        /// <summary>
        /// These lists start empty, so the parameterless constructor gives a slip with no
        /// procedure, medicine or appointment rows. The other constructor may replace them with
        /// null, which the Load handler checks before each section.
        /// </summary>
        IList<Payment_ExaminationActEntity> listPayment_ExaminationAct = new List<Payment_ExaminationActEntity>();
        IList<PrescriptionEntity> listPrescriptionEntity = new List<PrescriptionEntity>();
        IList<AppointmentEntity> listAppointmentEntity = new List<AppointmentEntity>();

        public frmPhieuIn()
        {
            InitializeComponent();
            FunctionID = "MD_06_03";
        }

        /// <summary>
        /// The lists are kept by reference and are read only when the Load event fires.
        /// </summary>
        public frmPhieuIn(int _idPatient, int _idReceiptExpense, IList<Payment_ExaminationActEntity> _listPayment_ExaminationAct,
                            IList<PrescriptionEntity> _listPrescriptionEntity, IList<AppointmentEntity> _listAppointmentEntity, int _idExmination)
        {
            idPatient = _idPatient;
            idReceiptExpense = _idReceiptExpense;
            listPayment_ExaminationAct = _listPayment_ExaminationAct;
            listAppointmentEntity = _listAppointmentEntity;
            listPrescriptionEntity = _listPrescriptionEntity;
            idExamination = _idExmination;
            InitializeComponent();
            // Same function ID as the one PaymentExamineManager reports.
            FunctionID = "MD_06_03";
        }

        private void bt_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bt_Print_Click(object sender, EventArgs e)
        {
            // Prints the report source bound in the Load handler, so the printed layout is the one
            // chosen there.
            rptViewPhieuIn.PrintReport();
        }

        /// <summary>
        /// Fills the dataset in a fixed order: header row, common-act row, procedure rows, medicine
        /// rows and appointment rows, then binds it to a report. An exception in any step skips the
        /// rest, and the viewer is left without a report source.
        /// </summary>
        private void frmPhieuIn_Load(object sender, EventArgs e)
        {
            AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices iBusiness = serviceFactory.CreateBusinessServices();
            rptPhieuIn rptPhieuNew = new rptPhieuIn();
            rptPhieuInKhongDonThuoc rptPhieuKhongDonThuoc = new rptPhieuInKhongDonThuoc();
            dsPhieuIn dtTmp = new dsPhieuIn();

            try
            {
                string ngay = "", thang = "", nam = "";
                // Day and month are left-padded to two digits, so 5 becomes "05" and 12 stays
                // "12"; the year is used as is.
                ngay = this.ngayThangNamThu.Day.ToString();
                if (ngay.Trim().Length == 1)
                {
                    ngay = "0" + ngay;
                }
                thang = this.ngayThangNamThu.Month.ToString();
                if (thang.Trim().Length == 1)
                {
                    if (Convert.ToInt32(this.ngayThangNamThu.Month.ToString()) <= 9)
                    {
                        thang = "0" + thang;
                    }
                }
                nam = this.ngayThangNamThu.Year.ToString();

                UserEntity user = Module.Mainframe.getUser();
                PatientEntity patientEntity = null;
                patientEntity = iBusiness.SelectPatientById(idPatient, true);

                
                string sSex = "";
                // Only a Sex value of "1" prints "Nam"; any other value, and a missing patient,
                // prints "Nữ".
                if (patientEntity != null && patientEntity.Sex.ToString().Equals("1"))
                {
                    sSex = "Nam";
                }
                else
                {
                    sSex = "Nữ";
                }

                Image theLogo = envirment.ClinicInfo.Logo;
                // The logo goes into the header row as BMP bytes; with no logo the stream stays
                // empty and an empty byte array is passed.
                MemoryStream strean = new MemoryStream();
                if (theLogo != null)
                {
                    theLogo.Save(strean, ImageFormat.Bmp);
                }
                
                if (patientEntity != null)
                {
                    string strAge = "";
                    // An age of 0 leaves the age cell blank instead of printing "0".
                    if (patientEntity.Age.ToString() != "0")
                    {
                        strAge = patientEntity.Age.ToString();
                    }

                    // In this branch the clinic name is uppercased, and the patient id is
                    // formatted by IntIdToString.
                    dtTmp.tbPhieuIn.AddtbPhieuInRow(strean.ToArray(), envirment.ClinicInfo.ClinicName.ToUpper(), envirment.ClinicInfo.Address,
                                envirment.ClinicInfo.PhoneNumber, envirment.ClinicInfo.Fax, envirment.ClinicInfo.Email,
                                envirment.ClinicInfo.WebSite, patientEntity.FullName.TrimStart(), patientEntity.Address, patientEntity.Phone,
                                patientEntity.MobiPhone, strAge, sSex, FunctionCommon.IntIdToString(patientEntity.Id), ngay, thang, nam);
                }
                else
                {
                    // With no patient found, every patient column is an empty string and the
                    // clinic name keeps its original case.
                    dtTmp.tbPhieuIn.AddtbPhieuInRow(strean.ToArray(), envirment.ClinicInfo.ClinicName,
                                    envirment.ClinicInfo.Address,
                                    envirment.ClinicInfo.PhoneNumber, envirment.ClinicInfo.Fax, envirment.ClinicInfo.Email,
                                    envirment.ClinicInfo.WebSite, "", "", "", "", "", "", "", ngay, thang, nam);
                }


                //Lay dot kham (dot kham chung)
                Examination_ActEntity objAct = iBusiness.SelectExamination_ActIsCommonActByExaminationId(idExamination);
                // tbDotKham always gets exactly one row, holding either the common act's
                // description or blanks.
                if (objAct != null)
                {
                    dtTmp.tbDotKham.AddtbDotKhamRow("", objAct.Description, "");
                }
                else
                {
                    dtTmp.tbDotKham.AddtbDotKhamRow("", "", "");
                }


                //Lay chi tiết thanh toán
                if (this.listPayment_ExaminationAct != null)
                {
                    // Amount is added to the BHYT total, CurrentAmount to the non-BHYT total, and
                    // both to the grand total. For example, rows (100, 50) and (200, 0) give 350,
                    // 300 and 50.
                    decimal totalAmount = new decimal(0);
                    decimal totalAmountBHYT = new decimal(0);
                    decimal totalAmountNoBHYT = new decimal(0);
                    for (int i = 0; i < listPayment_ExaminationAct.Count; i++)
                    {
                        totalAmount = totalAmount + listPayment_ExaminationAct[i].Amount + listPayment_ExaminationAct[i].CurrentAmount;

                        totalAmountBHYT = totalAmountBHYT + listPayment_ExaminationAct[i].Amount;
                        totalAmountNoBHYT = totalAmountNoBHYT + listPayment_ExaminationAct[i].CurrentAmount;
                    }

                    string tongThanhTien = "";
                    string tongBHYT = "";
                    string tongKhongBHYT = "";
                    // The totals are formatted once, and the same three strings are repeated on
                    // every procedure row.
                    FunctionCommon.ModifyNumber(totalAmount.ToString(), ref tongThanhTien);
                    FunctionCommon.ModifyNumber(totalAmountBHYT.ToString(), ref tongBHYT);
                    FunctionCommon.ModifyNumber(totalAmountNoBHYT.ToString(), ref tongKhongBHYT);


                    for (int i = 0; i < listPayment_ExaminationAct.Count; i++)
                    {
                        Examination_ActEntity examination_Act = new Examination_ActEntity();
                        // Each payment row's act is reloaded by id, so the price, count,
                        // promotion, position and doctor come from the service and not from the
                        // entity that was passed in.
                        examination_Act = iBusiness.SelectExamination_ActById(listPayment_ExaminationAct[i].Examination_ActEntity.Id, true);
                        string donGia = "";
                        decimal decDGia = new decimal(0);
                        // Unit price is the total price divided by the act count, so 300000 over 3
                        // gives 100000. A count of 0 uses the full price, and the quantity then
                        // prints as "1".
                        if (examination_Act.NumberAct != 0)
                        {
                            decDGia = examination_Act.Price / examination_Act.NumberAct;
                        }
                        else
                        {
                            decDGia = examination_Act.Price;
                        }
                        FunctionCommon.ModifyNumber(decDGia.ToString(), ref donGia);
                        string ckhau = "0";
                        decimal dec = new decimal(0);
                        // The discount shown is the act's promotion plus the payment row's
                        // promotion.
                        dec = examination_Act.Promotion + listPayment_ExaminationAct[i].Promotion;
                        FunctionCommon.ModifyNumber(dec.ToString(), ref ckhau);
                        string thanhTien = "";
                        FunctionCommon.ModifyNumber(listPayment_ExaminationAct[i].Amount.ToString(), ref thanhTien);
                        string thanhTienKBHYT = "";
                        FunctionCommon.ModifyNumber(listPayment_ExaminationAct[i].CurrentAmount.ToString(), ref thanhTienKBHYT);
                        string soLuong = "1";
                        if (examination_Act.NumberAct != 0)
                        {
                            soLuong = examination_Act.NumberAct.ToString();
                        }

                        string strGhiChu = "";
                        // Two fixed position strings map to fixed labels. Any other value except
                        // "", "[;]" and "[]" loses its first two and last two characters, so
                        // "[;11;12;]" becomes "11;12".
                        if (examination_Act.PositionProperty == "[;18;17;16;15;14;13;12;11;21;22;23;24;25;26;27;28;48;47;46;45;44;43;42;41;31;32;33;34;35;36;37;38;]")
                        {
                            strGhiChu = "Hàm người lớn";
                        }
                        else if (examination_Act.PositionProperty == "[;55;54;53;52;51;61;62;63;64;65;85;84;83;82;81;71;72;73;74;75;]")
                        {
                            strGhiChu = "Hàm trẻ em";
                        }
                        else if (examination_Act.PositionProperty != "[;]" && examination_Act.PositionProperty != "[]" && examination_Act.PositionProperty != "")
                        {
                            strGhiChu = examination_Act.PositionProperty.Substring(2, examination_Act.PositionProperty.Length - 4);
                        }
                        
                        dtTmp.tbThuThuat.AddtbThuThuatRow(examination_Act.StartTime.ToString("dd/MM/yyyy"),
                                                        examination_Act.ParamAct.ParamActName,
                                                        examination_Act.Doctor.FullName.TrimStart(), thanhTien,
                                                        tongThanhTien, tongBHYT, tongKhongBHYT, donGia, thanhTienKBHYT, ckhau, soLuong, strGhiChu);
                    }
                }

                //Lay chi tiết don thuoc
                if (listPrescriptionEntity != null)
                {
                    // stt keeps counting across all prescriptions, so medicine lines are numbered
                    // 1, 2, 3 over the whole slip and not per prescription.
                    int stt = 1;
                    for (int i = 0; i < listPrescriptionEntity.Count; i++)
                    {
                        IList<Prescription_DetailEntity> listDetail = new List<Prescription_DetailEntity>();
                        listDetail = iBusiness.SelectPre_DetailByPre(listPrescriptionEntity[i]);
                        // A null detail list skips that prescription. Each of its medicine rows
                        // repeats the prescription's Description as the note.
                        if (listDetail != null)
                        {
                            string ghiChu = "";
                            ghiChu = listPrescriptionEntity[i].Description;
                            
                            for (int j = 0; j < listDetail.Count; j++)
                            {
                                dtTmp.tbDonThuoc.AddtbDonThuocRow(stt.ToString(), listDetail[j].Medicine.MedicineName,
                                                                listDetail[j].Quantity.ToString(), listDetail[j].Medicine.UnitType,
                                                                listDetail[j].Direction, ghiChu);
                                stt++;
                            }
                        }
                    }
                }


                //Lay lich hen kham lai
                if (listAppointmentEntity != null)
                {
                    for (int i = 0; i < listAppointmentEntity.Count; i++)
                    {
                        // The doctor is looked up for each appointment. If none is found, the
                        // doctor and phone cells are left empty, but the date, content, time and
                        // fixed captions are still printed.
                        EmployeeEntity emp = iBusiness.SelectEmployeeByIdWithNoPicture(listAppointmentEntity[i].DoctorID);
                        if (emp != null)
                        {
                            // The date format here is dd-MM-yyyy, unlike dd/MM/yyyy on procedure
                            // rows. The time comes from ToShortTimeString, so it follows the
                            // current culture.
                            dtTmp.tbLichHenKhamLai.AddtbLichHenKhamLaiRow(listAppointmentEntity[i].StartTime.ToString("dd-MM-yyyy"), listAppointmentEntity[i].Content,
                                                                        listAppointmentEntity[i].StartTime.ToShortTimeString(), "HẸN KHÁM LẠI", "Lúc:",
                                                                        "Bs: " + emp.FullName.TrimStart(), "ĐT: " + emp.MobiPhone);
                        }
                        else
                        {
                            dtTmp.tbLichHenKhamLai.AddtbLichHenKhamLaiRow(listAppointmentEntity[i].StartTime.ToString("dd-MM-yyyy"), listAppointmentEntity[i].Content,
                                                                        listAppointmentEntity[i].StartTime.ToShortTimeString(), "HẸN KHÁM LẠI", "Lúc:",
                                                                        "", "");
                        }
                    }
                }
                // With no prescription list, or an empty one, the layout without a medicine
                // section is used.
                if (this.listPrescriptionEntity != null && this.listPrescriptionEntity.Count != 0)
                {
                    rptPhieuNew.SetDataSource(dtTmp);
                    rptViewPhieuIn.ReportSource = rptPhieuNew;
                }
                else
                {
                    rptPhieuKhongDonThuoc.SetDataSource(dtTmp);
                    rptViewPhieuIn.ReportSource = rptPhieuKhongDonThuoc;
                }
            }
            catch (AppcationExceptions.CommonException cmEx)
            {
                // A CommonException from the service layer gets a translated message. Any other
                // exception gets the generic unknown-exception text. Both are shown as an error
                // box, and the form stays open.
                ExMessageBox.Show(Translator.ExceptionTranslator.Translate(cmEx), "Thông báo",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(ex), "Thông báo",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
