/*
 * Lists every consumable material with its unit, price and the total quantity used in
 * examinations. All material uses are fetched once, then summed per material by matching Id. Chi
 * tiết opens the usage detail screen through the module.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppcationExceptions;
using Communication.Commons.Defines;
using Entities;
using ISevicesLib;
using ISevicesLib.Factories;
using SupportLibrary.Forms;
using Translator;

namespace ExpenseManager.Functions.Forms
{
    /// <summary>
    /// Consumable materials (Vật liệu tiêu hao): each material with the quantity used in
    /// examinations; Chi tiết shows every use.
    /// </summary>
    public class MaterialManagerForm : BaseImplementModule.Commons.Forms.BaseForm
    {
        private ListViewSorter.ExListViewSorter lv_Material;
        private ColumnHeader colName;
        private ColumnHeader colUnit;
        private ColumnHeader colPrice;
        private ColumnHeader colUsed;
        private Button bt_Detail;
        private System.ComponentModel.IContainer components = null;

        public MaterialManagerForm()
        {
            InitializeComponent();
            FunctionID = "MD_06_04";
        }

        public override void connectHandler()
        {
            // Columns 2 and 3 hold the price and used quantity, so they sort as numbers rather
            // than as text.
            lv_Material.setColumnStyle(2, ListViewSorter.HeaderStyles.Number);
            lv_Material.setColumnStyle(3, ListViewSorter.HeaderStyles.Number);
        }

        /// <summary>
        /// Lists the materials with the total quantity of their uses in examination acts.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                lv_Material.Items.Clear();
                AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
                // The uses are fetched once before the loop, instead of querying for each
                // material.
                IList<Act_MaterialsEntity> uses = factory.CreateBusinessServices().SelectAllAct_Materials(true);
                foreach (MaterialsEntity material in factory.CreateParamServices().SelectAllMaterials())
                {
                    string sPrice = "0";
                    FunctionCommon.ModifyNumber(material.Price.ToString(), ref sPrice);
                    // A material with no uses shows 0, since the sum of an empty sequence is 0.
                    // For example, uses of 2 and 3 for the same material show 5.
                    int used = uses.Where(u => u.Material.Id == material.Id).Sum(u => u.Quantity);
                    ListViewItem item = new ListViewItem(new string[] { material.MaterialsName, material.UnitType, sPrice, used.ToString() });
                    item.Tag = material;
                    lv_Material.Items.Add(item);
                }
                // Rows are added unsorted and then sorted once by the list's current sort
                // settings.
                lv_Material.ReSort();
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

        private void bt_Detail_Click(object sender, EventArgs e)
        {
            // The detail screen is opened through the module, not created directly.
            Module.Show(typeof(DetailUserMaterialInExaminationForm));
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list starts in ascending order; connectHandler sets the numeric columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.lv_Material = new ListViewSorter.ExListViewSorter();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colUnit = new System.Windows.Forms.ColumnHeader();
            this.colPrice = new System.Windows.Forms.ColumnHeader();
            this.colUsed = new System.Windows.Forms.ColumnHeader();
            this.bt_Detail = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lv_Material
            // 
            this.lv_Material.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_Material.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colUnit,
            this.colPrice,
            this.colUsed});
            this.lv_Material.FullRowSelect = true;
            this.lv_Material.GridLines = true;
            this.lv_Material.Location = new System.Drawing.Point(3, 3);
            this.lv_Material.MultiSelect = false;
            this.lv_Material.Name = "lv_Material";
            this.lv_Material.Size = new System.Drawing.Size(866, 555);
            this.lv_Material.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_Material.TabIndex = 0;
            this.lv_Material.UseCompatibleStateImageBehavior = false;
            this.lv_Material.View = System.Windows.Forms.View.Details;
            this.colName.Text = "Tên vật liệu";
            this.colName.Width = 300;
            this.colUnit.Text = "Đơn vị";
            this.colUnit.Width = 100;
            this.colPrice.Text = "Đơn giá";
            this.colPrice.Width = 120;
            this.colUsed.Text = "Đã sử dụng";
            this.colUsed.Width = 100;
            // 
            // bt_Detail
            // 
            this.bt_Detail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Detail.Image = global::ExpenseManager.Properties.Resources.Zoom_16x16;
            this.bt_Detail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Detail.Location = new System.Drawing.Point(784, 565);
            this.bt_Detail.Name = "bt_Detail";
            this.bt_Detail.Size = new System.Drawing.Size(85, 23);
            this.bt_Detail.TabIndex = 1;
            this.bt_Detail.Text = "&Chi tiết";
            this.bt_Detail.UseVisualStyleBackColor = true;
            this.bt_Detail.Click += new System.EventHandler(this.bt_Detail_Click);
            // 
            // MaterialManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lv_Material);
            this.Controls.Add(this.bt_Detail);
            this.Name = "MaterialManagerForm";
            this.Size = new System.Drawing.Size(872, 595);
            this.ResumeLayout(false);
        }
    }
}
