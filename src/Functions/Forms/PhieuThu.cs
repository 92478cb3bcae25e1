/*
 * Builds and shows a printable payment receipt for one patient using a Crystal report. The
 * detailed constructor stores the patient id, the amounts, the note, the receipt number and the
 * date. On Load, the form reads the patient, the current user and the clinic details, and fills
 * two dataset tables that become the report's data source. An empty receipt number makes the form
 * fetch one from CreateNewPaymentRecordID. The Print and Close buttons act on the viewer and the
 * form.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using ISevicesLib;
using Entities;
using ExpenseManager.Properties;
using ISevicesLib.Factories;
using AppcationExceptions;
using Translator;
using CommonVariables;
using SupportLibrary.Forms;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using Communication.Libraries;
using Communication.Commons.Defines;
using CrystalDecisions.CrystalReports.Engine;

namespace ExpenseManager.Functions.Forms
{
    public class PhieuThu : BaseImplementModule.Commons.Forms.BaseDialog
    {
        private CrystalDecisions.Windows.Forms.CrystalReportViewer rptViewPhieuThu;
        private System.Windows.Forms.Button bt_Print;
        private System.Windows.Forms.Button bt_Close;
        /// <summary>
        /// The clinic details (logo, address, phone, fax, email, website, name) are read from this
        /// shared environment object.
        /// </summary>
        private EnvironmentVars envirment = EnvironmentVars.getEnvironmentVars();

        /// <summary>
        /// These defaults apply when the parameterless constructor is used: patient id 0, amounts
        /// "0", an empty note, no receipt number and the current time.
        /// </summary>
        private int idPatient = 0;
        private string TongThanhToan = "0";
        private string TongNoTruocThanhToan = "0";
        private string TienGiamGia = "0";
        private string TongNoSauThanhToan = "0";
        private string ghiChu = "";
        private string soPhieuThu = "";
        private DateTime ngayThangNamThu = DateTime.Now;

        public PhieuThu()
        {
            InitializeComponent();
            this.FunctionID = "MD_06_03";
        }

        /// <summary>
        /// The fields are assigned before InitializeComponent, so they already hold the caller's
        /// values when the Load handler reads them.
        /// </summary>
        public PhieuThu(int _idPatient, string _TongNoTruocThanhToan, string _TienGiamGia, string _TongThanhToan, string _TongNoSauThanhToan, string _ghiChu, string _soPhieuThu, DateTime _ngayThangNamThu)
        {
            idPatient = _idPatient;
            TongThanhToan = _TongThanhToan;
            TongNoTruocThanhToan = _TongNoTruocThanhToan;
            TienGiamGia = _TienGiamGia;
            TongNoSauThanhToan = _TongNoSauThanhToan;
            ghiChu = _ghiChu;
            soPhieuThu = _soPhieuThu;
            ngayThangNamThu = _ngayThangNamThu;

            InitializeComponent();
            this.FunctionID = "MD_06_03";
        }

        /// <summary>
        /// Wired to the form's Load event. Any CommonException is shown translated, and any other
        /// exception is shown as unknown. In either case the viewer is left without a report
        /// source.
        /// </summary>
        private void PhieuThu_Load(object sender, EventArgs e)
        {
            AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices businessServices = factory.CreateBusinessServices();
            rptPhieuThu rpt = new rptPhieuThu();
            dsPhieuThuTienDotKham ds = new dsPhieuThuTienDotKham();

            try
            {
                //Cac tham so cua phieu thu
                string ng = "";
                string th = "";
                string n = "";
                // Day and month are zero-padded to two digits, so 5 March 2024 gives "05", "03"
                // and "2024".
                ng = ngayThangNamThu.Day.ToString();
                if (ng.Trim().Length == 1)
                {
                    ng = "0" + ng;
                }
                th = ngayThangNamThu.Month.ToString();
                if (th.Trim().Length == 1)
                {
                    if (Convert.ToInt32(ngayThangNamThu.Month.ToString()) <= 9)
                    {
                        th = "0" + th;
                    }
                }
                n = ngayThangNamThu.Year.ToString();
                //Ten nguoi thu tien
                UserEntity u = this.Module.Mainframe.getUser();

                //Thong tin benh nhan thu tien
                PatientEntity p = null;
                p = businessServices.SelectPatientById(idPatient, true);

                //Kiem tra xem la lap hay sua phieu
                int id;
                // An empty receipt number means a new receipt, whose id comes from
                // CreateNewPaymentRecordID. Otherwise the given number is parsed as an int and
                // throws if it is not numeric.
                if (soPhieuThu == "")
                {
                    id = CreateNewPaymentRecordID();
                }
                else
                {
                    id = Convert.ToInt32(soPhieuThu);
                }

                //Gioi tinh
                string gt = "";
                // A Sex value that renders as "1" maps to "Nam", and every other value maps to
                // "Nữ".
                if (p.Sex.ToString().Equals("1"))
                {
                    gt = "Nam";
                }
                else
                {
                    gt = "Nữ";
                }

                //Logo
                Image I = envirment.ClinicInfo.Logo;
                MemoryStream ms = new MemoryStream();
                // Without a logo the stream stays empty, and ms.ToArray() passes an empty byte
                // array to the report.
                if (I != null)
                {
                    I.Save(ms, ImageFormat.Bmp);
                }

                //So tien
                string tmp = "0";
                // tmp starts as "0" and stays so unless ModifyNumber assigns it. It carries the
                // formatted total paid into the receipt row.
                FunctionCommon.ModifyNumber(TongThanhToan.ToString(), ref tmp);

                //Ngay sinh
                string bd = "";
                bd = FunctionCommon.DateTimeToString(p.Birthday);

                // A birthday that formats as the unset date "01-01-0001" is printed blank.
                if (bd.Equals("01-01-0001")) bd = "";

                // The argument order must match the typed dataset's column order for
                // tbPhieuThuTienDotKham. A missing insurance branch becomes an empty string.
                ds.tbPhieuThuTienDotKham.AddtbPhieuThuTienDotKhamRow(
                    ng, th, n, p.FullName, p.Address, p.Phone, u.Employee.FullName,
                    tmp.ToString(), "", ms.ToArray(), envirment.ClinicInfo.Address.ToString(), envirment.ClinicInfo.PhoneNumber.ToString(),
                    envirment.ClinicInfo.Fax.ToString(), envirment.ClinicInfo.Email.ToString(), envirment.ClinicInfo.WebSite.ToString(), id.ToString(),
                    bd, gt, p.IdentityCard.ToString(), p.MobiPhone.ToString(), p.Email.ToString(), envirment.ClinicInfo.ClinicName.ToString(),
                    p.Number_Insurance, p.InsuranceBranchEntity == null ? "" : p.InsuranceBranchEntity.Insurance_Branch_Name.ToString(), p.Day, p.Month, p.Year);

                // The second table carries the payment figures exactly as the caller passed them,
                // as strings.
                ds.tbThongTinThanhToan.AddtbThongTinThanhToanRow(TongNoTruocThanhToan, TienGiamGia, TongThanhToan, TongNoSauThanhToan, ghiChu);

                //Day dataset vao report
                rpt.SetDataSource(ds);
                rptViewPhieuThu.ReportSource = rpt;
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the largest Id among all receipt/expense records. It returns 0 when the list is
        /// null or empty, or when the fetch fails after showing an error message.
        /// </summary>
        public int CreateNewPaymentRecordID()
        {
            AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices businessServices = factory.CreateBusinessServices();
            int id = 0;

            try
            {
                IList<Receipt_ExpenseEntity> list = businessServices.SelectAllReceipt_Expense();

                try
                {
                    if (list != null)
                    {
                        for (int i = 0; i < list.Count; i++)
                        {
                            // The <= comparison keeps the running maximum, so for Ids 3, 7 and 5
                            // the result is 7.
                            if (id <= list[i].Id) id = list[i].Id;
                        }
                    }
                }
                catch
                {
                }
            }
            catch (CommonException e)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return id;
        }

        private void bt_Print_Click(object sender, EventArgs e)
        {
            // Prints the report that is currently loaded in the viewer.
            rptViewPhieuThu.PrintReport();
        }

        private void bt_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The viewer is anchored on all four sides so it resizes with the window, which opens
        /// maximized.
        /// </summary>
        private void InitializeComponent()
        {
            this.rptViewPhieuThu = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.bt_Print = new System.Windows.Forms.Button();
            this.bt_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rptViewPhieuThu
            // 
            this.rptViewPhieuThu.ActiveViewIndex = -1;
            this.rptViewPhieuThu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rptViewPhieuThu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rptViewPhieuThu.DisplayGroupTree = false;
            this.rptViewPhieuThu.Location = new System.Drawing.Point(0, 41);
            this.rptViewPhieuThu.Name = "rptViewPhieuThu";
            this.rptViewPhieuThu.SelectionFormula = "";
            this.rptViewPhieuThu.ShowCloseButton = false;
            this.rptViewPhieuThu.ShowGotoPageButton = false;
            this.rptViewPhieuThu.ShowGroupTreeButton = false;
            this.rptViewPhieuThu.ShowRefreshButton = false;
            this.rptViewPhieuThu.ShowTextSearchButton = false;
            this.rptViewPhieuThu.Size = new System.Drawing.Size(618, 232);
            this.rptViewPhieuThu.TabIndex = 0;
            this.rptViewPhieuThu.ViewTimeSelectionFormula = "";
            // 
            // bt_Print
            // 
            this.bt_Print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Print.Image = global::ExpenseManager.Properties.Resources.Printer_16x16_2;
            this.bt_Print.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Print.Location = new System.Drawing.Point(447, 12);
            this.bt_Print.Name = "bt_Print";
            this.bt_Print.Size = new System.Drawing.Size(75, 23);
            this.bt_Print.TabIndex = 4;
            this.bt_Print.Text = "In";
            this.bt_Print.UseVisualStyleBackColor = true;
            this.bt_Print.Click += new System.EventHandler(this.bt_Print_Click);
            // 
            // bt_Close
            // 
            this.bt_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Close.Image = global::ExpenseManager.Properties.Resources.Close_16x16;
            this.bt_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Close.Location = new System.Drawing.Point(528, 12);
            this.bt_Close.Name = "bt_Close";
            this.bt_Close.Size = new System.Drawing.Size(75, 23);
            this.bt_Close.TabIndex = 5;
            this.bt_Close.Text = "Đóng";
            this.bt_Close.UseVisualStyleBackColor = true;
            this.bt_Close.Click += new System.EventHandler(this.bt_Close_Click);
            // 
            // PhieuThu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(615, 273);
            this.Controls.Add(this.bt_Print);
            this.Controls.Add(this.bt_Close);
            this.Controls.Add(this.rptViewPhieuThu);
            this.Name = "PhieuThu";
            this.Text = "Phiếu thanh toán khám bệnh";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.PhieuThu_Load);
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components = null;
    }
}
