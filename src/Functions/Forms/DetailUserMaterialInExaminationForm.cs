/*
 * Shows, in a sortable list, every material-usage record whose quantity is not zero, with a row
 * number, material name, quantity and the start date of the linked examination act. connectHandler
 * sets the column sort styles before the base handler runs, and LoadData refills the list and then
 * re-applies the ascending sort. Closing the dialog returns to MaterialManagerForm through the
 * hosting module.
 */
using System;
using System.Windows.Forms;
using AppcationExceptions;
using ISevicesLib;
using ListViewSorter;
using Communication.Commons.Defines;
using System.Collections.Generic;
using Entities;
using ISevicesLib.Factories;
using CommonVariables;

namespace ExpenseManager.Functions.Forms
{
    /// <summary>
    /// Manage Material detail 
    /// </summary>
    public class DetailUserMaterialInExaminationForm : BaseImplementModule.Commons.Forms.BaseDialog
    {
        private System.Windows.Forms.Button bt_Close;
        private System.Windows.Forms.Button bt_modify;
        private ListViewSorter.ListViewEx lv_Material;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components only on an explicit dispose, not when called
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bt_Close = new System.Windows.Forms.Button();
            this.bt_modify = new System.Windows.Forms.Button();
            this.lv_Material = new ListViewSorter.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // bt_Close
            // 
            this.bt_Close.Image = global::ExpenseManager.Properties.Resources.Close_16x16;
            this.bt_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Close.Location = new System.Drawing.Point(505, 392);
            this.bt_Close.Name = "bt_Close";
            this.bt_Close.Size = new System.Drawing.Size(75, 23);
            this.bt_Close.TabIndex = 4;
            this.bt_Close.Text = "&Đóng";
            this.bt_Close.UseVisualStyleBackColor = true;
            this.bt_Close.Click += new System.EventHandler(this.bt_Close_Click);
            // 
            // bt_modify
            // 
            this.bt_modify.Enabled = false;
            this.bt_modify.Image = global::ExpenseManager.Properties.Resources._3floppy_unmount_16x16;
            this.bt_modify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_modify.Location = new System.Drawing.Point(416, 393);
            this.bt_modify.Name = "bt_modify";
            this.bt_modify.Size = new System.Drawing.Size(83, 23);
            this.bt_modify.TabIndex = 3;
            this.bt_modify.Text = "&Cập nhật";
            this.bt_modify.UseVisualStyleBackColor = true;
            this.bt_modify.Visible = false;
            // 
            // lv_Material
            // 
            this.lv_Material.AllowColumnReorder = true;
            this.lv_Material.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lv_Material.DoubleClickActivation = false;
            this.lv_Material.FullRowSelect = true;
            this.lv_Material.GridLines = true;
            this.lv_Material.Location = new System.Drawing.Point(13, 3);
            this.lv_Material.MultiSelect = false;
            this.lv_Material.Name = "lv_Material";
            this.lv_Material.Size = new System.Drawing.Size(567, 380);
            this.lv_Material.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_Material.TabIndex = 5;
            this.lv_Material.UseCompatibleStateImageBehavior = false;
            this.lv_Material.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "STT";
            this.columnHeader1.Width = 97;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Tên vật liệu";
            this.columnHeader2.Width = 240;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Số lượng";
            this.columnHeader3.Width = 108;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Ngày sử dụng";
            this.columnHeader4.Width = 112;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 397);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Ngày sử dụng = --- --- :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(115, 397);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(236, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Thủ thuật sử dụng vật liệu chưa được thực hiện.";
            // 
            // DetailUserMaterialInExaminationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 423);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lv_Material);
            this.Controls.Add(this.bt_Close);
            this.Controls.Add(this.bt_modify);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DetailUserMaterialInExaminationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Xem chi tiết các lần sử dụng";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.ComponentModel.IContainer components = null;

        #region Functions'declare

        #endregion
        #region contructs

        /// <summary>
        /// InitializeComponent must run first so that the list view and buttons exist before
        /// anything touches them.
        /// </summary>
        public DetailUserMaterialInExaminationForm()
        {
            InitializeComponent();
            this.FunctionID = "MD_06_04";
        }
        #endregion
        #region methods

        /// <summary>
        /// Setting runs before the base handler so that the column styles are already in place for
        /// anything the base handler triggers.
        /// </summary>
        public override void connectHandler()
        {
            Setting();
            base.connectHandler();
        }

        /// <summary>
        /// Columns 0 (row number) and 2 (quantity) sort as numbers, so 10 comes after 9 rather than
        /// after 1. Column 3 sorts as a date parsed with the application culture.
        /// </summary>
        private void Setting()
        {
            lv_Material.setColumnStyle(0, HeaderStyles.Number);
            lv_Material.setColumnStyle(2, HeaderStyles.Number);
            lv_Material.setDateColumnStyle(3, EnvironmentVars.getCultureInfo());
        }

        /// <summary>
        /// ReSort re-applies the list's ascending sort to the freshly added items.
        /// </summary>
        public override void LoadData()
        {
            LoadUserMaterialInExamination();
            lv_Material.ReSort();
        }

        /// <summary>
        /// The dialog closes first, and then the module shows MaterialManagerForm.
        /// </summary>
        private void bt_Close_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Module.Show(typeof(MaterialManagerForm));
        }

        #endregion
        #region Functions'defines

        /// <summary>
        /// Clears the list and rebuilds it from SelectAllAct_Materials(true), skipping records
        /// whose Quantity is 0.
        /// </summary>
        public void LoadUserMaterialInExamination()
        {
            try
            {
                lv_Material.Items.Clear();

                AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
                IBusinessServices businessServices = factory.CreateBusinessServices();
                IPermissionServices permissionServices = factory.CreatePermissionServices();

                IList<Act_MaterialsEntity> material_List = businessServices.SelectAllAct_Materials(true);
                Act_MaterialsEntity material = null;
                ListViewItem List_Item = null;
                int i = 0;
                // The loop index doubles as the row number. It is raised by one only while the row
                // is built and is then restored, so the loop still visits every record. Row
                // numbers follow the record's position and skip any positions that were filtered
                // out: if record 1 has quantity 0, the rows read 1 and 3.
                for(;i < material_List.Count;i++)
                {
                    material = material_List[i];
                    if (material.Quantity != 0)
                    {
                        string date = FunctionCommon.DateTimeToString(material.Examination_Act.StartTime);
                        // An examination start time that formats as "01-01-0001" (the unset
                        // DateTime value) is shown as a placeholder instead.
                        if (date.Equals("01-01-0001"))
                        {
                            date = "--- ---";
                        }

                        i = i + 1;
                        List_Item = new ListViewItem(new string[] { i.ToString(), material.Material.MaterialsName, material.Quantity.ToString(), date });
                        // The entity is kept in Tag so later code can reach it from the selected
                        // row.
                        List_Item.Tag = material;

                        lv_Material.Items.Add(List_Item);
                        i = i - 1;
                    }
                }

                // When no row was added, Items[0] throws. The empty catch then leaves the list
                // empty with no message, and it likewise hides any service error.
                lv_Material.Items[0].Selected = true;
            }
            catch
            {
            }
        }
        #endregion
    }
}
