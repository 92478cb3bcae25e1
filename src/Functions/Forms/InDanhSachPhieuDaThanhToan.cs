/*
 * Shows a printable list of a patient's payments in a maximized dialog. The second constructor
 * stores the patient id, the payment amounts as preformatted strings, a note, an optional receipt
 * number and a date in fields before the form is built. The Load handler then reads those fields
 * and fetches the patient and all of that patient's receipt expenses through the business
 * services. It fills three tables of a typed dataset that feeds the Crystal report in the viewer.
 * The Print button prints whatever the viewer holds, and any failure while loading shows a message
 * box and leaves the viewer empty.
 */
#region

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using AppcationExceptions;
using BaseImplementModule.Base;
using BaseImplementModule.Commons.Forms;
using BaseImplementModule.Function_Menu;
using CommonVariables;
using Communication.Commons.Address;
using Communication.Commons.Defines;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using Entities;
using ExpenseManager.Properties;
using ISevicesLib.Factories;
using SupportLibrary.Forms;
using SupportLibrary.Forms.Dialog;
using Translator;

#endregion

namespace ExpenseManager.Functions.Forms
{   
    public class InDanhSachPhieuDaThanhToan : BaseDialog
    {
        /// <summary>
        /// Leaves every payment field at its default, so Load looks up patient id 0 and derives the
        /// receipt id from existing receipts.
        /// </summary>
        public  InDanhSachPhieuDaThanhToan()
        {
            InitializeComponent();
            FunctionID = "MD_06_03" ;
        }
      
        /// <summary>
        /// Values are only copied into fields here and are read later by PhieuThu_Load when the
        /// form loads; the amount strings reach the summary row unchanged, while TongThanhToan is
        /// also reformatted for the header row.
        /// </summary>
        public InDanhSachPhieuDaThanhToan(int _idPatient,string _TongNoTruocThanhToan,string _TienGiamGia,string _TongThanhToan,string _TongNoSauThanhToan,string _ghiChu,string _soPhieuThu,DateTime _ngayThangNamThu)
        {
            idPatient=_idPatient;
            TongThanhToan=_TongThanhToan;

            TongNoTruocThanhToan=_TongNoTruocThanhToan;
            TienGiamGia=_TienGiamGia;
            TongNoSauThanhToan=_TongNoSauThanhToan;
            ghiChu=_ghiChu;
            soPhieuThu=_soPhieuThu;
            ngayThangNamThu=_ngayThangNamThu;
            
            
            InitializeComponent();
            FunctionID = "MD_06_03";
        }
        private CrystalDecisions.Windows.Forms.CrystalReportViewer rptViewPhieuThu;
        private Button bt_Print;
        private Button bt_Close;
        /// <summary>
        /// Source of the clinic's name, logo and contact details printed in the report header.
        /// </summary>
        private EnvironmentVars envirment = EnvironmentVars.getEnvironmentVars();
        private int idPatient = 0;
        private string TongThanhToan = "0";

        private string TongNoTruocThanhToan = "0";
        private string TienGiamGia = "0";
        private string TongNoSauThanhToan = "0";
        private string ghiChu = "";
        private string soPhieuThu="";
        /// <summary>
        /// Only the day, month and year parts reach the report; the time is ignored.
        /// </summary>
        private DateTime ngayThangNamThu = DateTime.Now;
      
        /// <summary>
        /// Builds the whole report; the viewer gets a report source only if every step before the
        /// binding succeeds.
        /// </summary>
        private void PhieuThu_Load(object sender, EventArgs e)
        {
            String _TongThanhToan, _TienGiamGia, _TongThanhToan_Result,TongNoSauThanhToan_Result;
            _TongThanhToan = _TienGiamGia = _TongThanhToan_Result=TongNoSauThanhToan_Result = null;
            var serviceFactory = AbstractServiceFactory .getServiceFactory();
            var services = serviceFactory.CreateBusinessServices();
            var rpt = new rptDanhSachDaThanhToan();
            var _dsPhieuThuTienDotKham = new dsPhieuThuTienDotKham();
            try
            {
                //Ngay
                String day = "";
                //thang
                String month = "";
                //nam
                String year = "";
 
                // Day and month are zero-padded to two digits, so 5 March gives day "05" and month
                // "03"; the year is printed as is.
                day = ngayThangNamThu.Day.ToString();
                if(day.Trim().Length==1)
                    day = "0" + day;
                month = ngayThangNamThu.Month.ToString();
                if (month.Trim().Length == 1)
                {
                    // A one-digit month is at most 9, so this check always passes and every
                    // one-digit month is padded.
                    if(Convert.ToInt32(ngayThangNamThu.Month.ToString())<=9)
                        month = "0" + month;
                }
                year = ngayThangNamThu.Year.ToString();
                // Nguoi thu
                var employee = Module.Mainframe.getUser();
                //Thong tin cua benh nhan
                PatientEntity patient = null;
                // If no patient comes back, the first use of patient below throws and the general
                // catch reports it.
                patient = services.SelectPatientById(idPatient, true);
                //Id phieu thu
                int ReceiptId;
                // An empty receipt number means none was given, so one is derived from existing
                // receipts; any other text must parse as an integer, or Convert.ToInt32 throws and
                // the error is shown instead of the report.
                if (soPhieuThu == "")
                {
                    ReceiptId = CreateNewPaymentRecordID();
                }
                else
                {
                    ReceiptId = Convert.ToInt32(soPhieuThu);
                }
                //Gender
                String Sex = "";

                // Only a Sex value whose text is "1" prints "Nam"; any other value prints "Nữ".
                if (patient.Sex.ToString().Equals("1"))
                {
                    Sex = "Nam";
                }
                else
                {
                    Sex = "Nữ";
                }
                //Anh cua logo
                Image _logo = envirment.ClinicInfo.Logo;
                // Without a logo the stream stays empty and an empty byte array goes into the
                // header row.
                MemoryStream _ms = new MemoryStream();
                if (_logo != null)
                {
                    _logo.Save(_ms, ImageFormat.Bmp);
                }
                //Danh sach cac thanh toan
                var _lstReceiptExpense = services.SelectAllReceipt_Expense_ByIdPatient(idPatient );
                // Totals of Amount and Promotion over the patient's receipt expenses; a null list
                // leaves both at zero. For amounts 100 and 250 with promotions 10 and 0, the
                // totals are 350 and 10.
                decimal tongThanhToan = new decimal();
                decimal tongGiamGia = new decimal();
                if (_lstReceiptExpense != null)
                {
                    for (int i = 0; i < _lstReceiptExpense.Count; i++)
                    {
                        tongThanhToan = tongThanhToan + _lstReceiptExpense[i].Amount;
                        tongGiamGia = tongGiamGia + _lstReceiptExpense[i].Promotion;
                    }
                }
                
                // Each formatted total comes back through the ref argument; these two are repeated
                // on every detail row below.
                FunctionCommon.ModifyNumber(tongThanhToan.ToString(), ref  _TongThanhToan);
                FunctionCommon.ModifyNumber(tongGiamGia.ToString(), ref  _TienGiamGia);
                _TongThanhToan_Result = "0";
                // The header total uses the caller's TongThanhToan string, not the sum computed
                // above, and the remaining-debt column is left blank.
                FunctionCommon.ModifyNumber(TongThanhToan.ToString(), ref _TongThanhToan_Result);
                TongNoSauThanhToan_Result = "";
               
                
                String dateOfBirth = FunctionCommon.DateTimeToString(patient.Birthday);
                // A birthday left at the DateTime default formats as 01-01-0001 and is printed as
                // blank.
                if (dateOfBirth.Equals("01-01-0001")) dateOfBirth = ""; 
                // Adds the single header row: date parts, patient and cashier details, logo bytes,
                // clinic contact fields, receipt id and insurance data; a patient with no
                // insurance branch gets an empty branch name.
                _dsPhieuThuTienDotKham.tbPhieuThuTienDotKham.AddtbPhieuThuTienDotKhamRow(day, month, year, patient.FullName,
                                                                                         patient.Address, patient.Phone,
                                                                                         employee.Employee.FullName,
                                                                                         _TongThanhToan_Result.ToString(),
                                                                                         TongNoSauThanhToan_Result,
                                                                                         _ms.ToArray(),
                                                                                         envirment.ClinicInfo.Address.
                                                                                            ToString(),
                                                                                         envirment.ClinicInfo.
                                                                                            PhoneNumber.ToString(),
                                                                                         envirment.ClinicInfo.Fax.ToString
                                                                                             (),
                                                                                         envirment.ClinicInfo.Email.
                                                                                            ToString(),
                                                                                         envirment.ClinicInfo.WebSite.
                                                                                             ToString(),
                                                                                         ReceiptId.ToString(),
                                                                                         dateOfBirth, Sex, patient.IdentityCard. ToString(), patient.MobiPhone.ToString(), patient.Email.ToString(), envirment.ClinicInfo.ClinicName.ToString(), patient.Number_Insurance,patient.InsuranceBranchEntity==null?"":patient.InsuranceBranchEntity.Insurance_Branch_Name.ToString(),patient.Day,patient.Month,patient.Year
                                                                                         );
                _dsPhieuThuTienDotKham.tbThongTinThanhToan.AddtbThongTinThanhToanRow(TongNoTruocThanhToan, TienGiamGia, TongThanhToan, TongNoSauThanhToan, ghiChu);
                
                if (_lstReceiptExpense != null)
                {
                    // Overwritten on each pass, so every detail row gets its own formatted
                    // promotion and amount.
                    String _TienGiamGia_temp, _TongThanhToan_temp;
                    _TienGiamGia_temp = _TongThanhToan_temp = null;
                    for (int i = 0; i < _lstReceiptExpense.Count; i++)
                    {
                        FunctionCommon.ModifyNumber(_lstReceiptExpense[i].Promotion.ToString(), ref  _TienGiamGia_temp);
                        FunctionCommon.ModifyNumber(_lstReceiptExpense[i].Amount.ToString(), ref  _TongThanhToan_temp);                       
                        // One row per receipt expense: formatted id, creation date as dd-MM-yyyy,
                        // its own promotion and amount, description, then the grand totals.
                        _dsPhieuThuTienDotKham.tbInDanhSachDaThanhToan.AddtbInDanhSachDaThanhToanRow(FunctionCommon.IntIdToString(_lstReceiptExpense[i].Id), _lstReceiptExpense[i].CreateDate.ToString("dd-MM-yyyy"), _TienGiamGia_temp, _TongThanhToan_temp, _lstReceiptExpense[i].Description, _TienGiamGia, _TongThanhToan);
                    }
                }
                // The dataset is completely filled before it is attached, and the report reaches
                // the viewer only after that.
                rpt.SetDataSource(_dsPhieuThuTienDotKham);
                rptViewPhieuThu.ReportSource = rpt;
            }
            catch (CommonException ex)
            {
                // Returning here leaves ReportSource unset, so the viewer stays empty.
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), @"Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), @"Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
        }

        /// <summary>
        /// Returns the largest Id among all receipt expenses, or 0 when the list is null or empty.
        /// For Ids 3, 7 and 5 the loop keeps 3, then 7, and returns 7.
        /// </summary>
        public int CreateNewPaymentRecordID()
        {
            var serviceFactory = AbstractServiceFactory.getServiceFactory();
            var services = serviceFactory.CreateBusinessServices();

            int result = 0;
            try
            {
                var _lstReceiptExpense = services.SelectAllReceipt_Expense();
                // Errors while scanning are swallowed, so the result is the largest Id seen before
                // the failure.
                try
                {
                    if (_lstReceiptExpense != null)
                    {
                        for (int i = 0; i < _lstReceiptExpense.Count; i++)
                        {
                            if (result <= _lstReceiptExpense[i].Id)
                                result = _lstReceiptExpense[i].Id;
                        }
                    }
                }
                catch
                {
                }
            }
            catch (CommonException ex)
            {
                // When fetching the list fails the user is told and 0 is returned, which
                // PhieuThu_Load then uses as the receipt id.
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), @"Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return 0;
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), @"Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return 0;
            }
            return result;
        }
        #region

        private void bt_Print_Click(object sender, EventArgs e)
        {
            // Prints the report currently bound to the viewer.
            rptViewPhieuThu.PrintReport();
        }
        private void bt_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when one exists, then lets the base dialog release
            // the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the viewer below the two top-right buttons, anchored on all sides, and hides its
        /// close, go-to-page, group tree, refresh and search buttons. The Load event is wired to
        /// the handler that fills the report.
        /// </summary>
        private void InitializeComponent()
        {
            rptViewPhieuThu = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            bt_Print = new Button();
            bt_Close = new Button();
            SuspendLayout();
            rptViewPhieuThu.ActiveViewIndex = -1;
            rptViewPhieuThu.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                                                       | AnchorStyles.Left)
                                                      | AnchorStyles.Right)));
            rptViewPhieuThu.BorderStyle = BorderStyle.FixedSingle;
            rptViewPhieuThu.DisplayGroupTree = false;
            rptViewPhieuThu.Location = new Point(0, 34);
            rptViewPhieuThu.Name = "rptViewPhieuThu";
            rptViewPhieuThu.SelectionFormula = "";
            rptViewPhieuThu.ShowCloseButton = false;
            rptViewPhieuThu.ShowGotoPageButton = false;
            rptViewPhieuThu.ShowGroupTreeButton = false;
            rptViewPhieuThu.ShowRefreshButton = false;
            rptViewPhieuThu.ShowTextSearchButton = false;
            rptViewPhieuThu.Size = new Size(559, 239);
            rptViewPhieuThu.TabIndex = 0;
            rptViewPhieuThu.ViewTimeSelectionFormula = "";            
            bt_Print.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            bt_Print.Image = Resources.Printer_16x16_2;
            bt_Print.ImageAlign = ContentAlignment.MiddleLeft;
            bt_Print.Location = new Point(391, 5);
            bt_Print.Name = "bt_Print";
            bt_Print.Size = new Size(75, 23);
            bt_Print.TabIndex = 2;
            bt_Print.Text = "In";
            bt_Print.UseVisualStyleBackColor = true;
            bt_Print.Click += new EventHandler(bt_Print_Click);            
            bt_Close.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            bt_Close.Image = Resources.Close_16x16;
            bt_Close.ImageAlign = ContentAlignment.MiddleLeft;
            bt_Close.Location = new Point(472, 5);
            bt_Close.Name = "bt_Close";
            bt_Close.Size = new Size(75, 23);
            bt_Close.TabIndex = 3;
            bt_Close.Text = "Đóng";
            bt_Close.UseVisualStyleBackColor = true;
            bt_Close.Click += new EventHandler(bt_Close_Click);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(559, 273);
            Controls.Add(bt_Print);
            Controls.Add(bt_Close);            
            Controls.Add(rptViewPhieuThu);
            Name = "InDanhSachPhieuDaThanhToan";
            Text = "Danh sách phiếu thanh toán khám bệnh";
            WindowState = FormWindowState.Maximized;
            Load += new EventHandler(PhieuThu_Load);
            ResumeLayout(false);        
        }
        #region ATTRIBUTES
 
        private System.ComponentModel.IContainer components = null;

        #endregion
    }
}
