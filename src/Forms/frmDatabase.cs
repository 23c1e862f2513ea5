/*
 * A form that lists database files in a left grid. Clicking one loads all of its data through
 * DatabaseHelper into a right grid and shows a record count. Double-clicking a data row opens the
 * file named in that row's ImagePath column in an image viewer dialog. The constructor builds the
 * controls and applies translation, then starts a delayed load of the file list. The isLoading
 * flag stops click handling while the file grid is being rebound.
 */
using CaptureStartPoint.Helpers;
using CMP.Core.Helpers;
using CMP.Core.Windows.Forms;
using CMP.Core.Windows.Models.Database;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using CMP.Core.Windows.Extensions;


namespace CaptureStartPoint.Forms
{
    public partial class frmDatabase : frmBase
    {
        /// <summary>
        /// True only while LoadDatabases rebinds the file grid; displaySelectedFileData returns
        /// early while it is set.
        /// </summary>
        bool isLoading;

        public frmDatabase()
        {
            InitializeComponent();
            Translate();
            Style();
            Init();
        }

        async void Init()
        {
            // The constructor does not await Init, so it returns and the file list is filled about
            // 100 ms later.
            await Task.Delay(100);
            LoadDatabases();
        }

        void LoadDatabases()
        {
            isLoading = true;
            var sqliteDatabase = new SqliteDatabase();
            var databaseList = sqliteDatabase.GetDatabasesFilesPaths(null);
            var dt = new DataTable();
            dt.Columns.Add("FilePath");
            dt.Columns.Add("FileName");
            // A null list leaves an empty table, so the grid still binds with both columns and
            // shows no rows.
            if (databaseList != null)
                databaseList.ForEach(x => dt.Rows.Add(x, Path.GetFileNameWithoutExtension(x)));
            // Only the designer's ColumnFileName, bound to FileName, is shown; FilePath stays in
            // the bound row for displaySelectedFileData to read.
            dataGridViewFiles.AutoGenerateColumns = false;
            dataGridViewFiles.DataSource = dt;
            isLoading = false;
        }

        private void Style()
        {
        }

        void Translate()
        {
            TranslateForm();
        }

        private void dataGridViewFiles_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            displaySelectedFileData();
        }

        private void displaySelectedFileData()
        {
            // The data panel is disabled first, so each early return below leaves it disabled.
            tableLayoutPanel2.Enabled = false;
            if (isLoading) return;
            if (dataGridViewFiles.SelectedRows.Count <= 0) return;
            var dataRow = (dataGridViewFiles.SelectedRows[0].DataBoundItem as DataRowView)?.Row;
            if (dataRow is null) return;
            var databaseName = DataFormat.GetString(dataRow["FileName"]);
            var databasePath = DataFormat.GetString(dataRow["FilePath"]);
            if (!File.Exists(databasePath)) return;
            groupBox2.Text = "Selected file data".T() + " " + databaseName;
            try
            {
                var dt = DatabaseHelper.RetrieveAllFileData(databasePath);

                dataGridViewData.AutoGenerateColumns = true;
                dataGridViewData.DataSource = dt;
                labelMessage.Text = string.Format("{0}: {1}", "Records count".T(), dt.Rows.Count);
            }
            catch { }
            // Reached even when retrieval throws, so any existing file re-enables the panel; the
            // data grid then keeps its previous contents.
            tableLayoutPanel2.Enabled = true;
        }

        private void dataGridViewData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header arrive with RowIndex -1.
            if (e.RowIndex < 0) return;
            var dataRow = (dataGridViewData.Rows[e.RowIndex]?.DataBoundItem as DataRowView)?.Row;
            if (dataRow is null) return;
            var filePath = DataFormat.GetString(dataRow["ImagePath"]);
            if (!File.Exists(filePath)) return;
            using (var dlg = new dlgImagesListViewer(new List<string> { filePath }))
            {
                dlg.ShowDialog();
            }
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        Label labelMessage;
        GroupBox groupBox1;
        DataGridView dataGridViewFiles;
        DataGridViewTextBoxColumn ColumnFileName;
        GroupBox groupBox2;
        DataGridView dataGridViewData;
        TableLayoutPanel tableLayoutPanel2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires both grid event handlers and starts tableLayoutPanel2 disabled until a file's data
        /// is shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            tableLayoutPanel1 = new TableLayoutPanel();
            labelMessage = new Label();
            groupBox1 = new GroupBox();
            dataGridViewFiles = new DataGridView();
            ColumnFileName = new DataGridViewTextBoxColumn();
            groupBox2 = new GroupBox();
            dataGridViewData = new DataGridView();
            tableLayoutPanel2 = new TableLayoutPanel();
            tableLayoutPanel1.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewFiles).BeginInit();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewData).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(labelMessage, 0, 1);
            tableLayoutPanel1.Controls.Add(groupBox1, 0, 0);
            tableLayoutPanel1.Controls.Add(groupBox2, 1, 0);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 1, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 30);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new System.Drawing.Size(800, 420);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // labelMessage
            // 
            labelMessage.Anchor = AnchorStyles.Left;
            labelMessage.AutoSize = true;
            labelMessage.Location = new System.Drawing.Point(3, 398);
            labelMessage.Name = "labelMessage";
            labelMessage.Size = new System.Drawing.Size(0, 14);
            labelMessage.TabIndex = 0;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(dataGridViewFiles);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Location = new System.Drawing.Point(3, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(244, 384);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "Database files";
            // 
            // dataGridViewFiles
            // 
            dataGridViewFiles.AllowUserToAddRows = false;
            dataGridViewFiles.AllowUserToDeleteRows = false;
            dataGridViewFiles.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewFiles.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewFiles.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewFiles.BackgroundColor = System.Drawing.Color.White;
            dataGridViewFiles.BorderStyle = BorderStyle.None;
            dataGridViewFiles.ColumnHeadersHeight = 25;
            dataGridViewFiles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewFiles.Columns.AddRange(new DataGridViewColumn[] { ColumnFileName });
            dataGridViewFiles.Dock = DockStyle.Fill;
            dataGridViewFiles.Location = new System.Drawing.Point(3, 16);
            dataGridViewFiles.MultiSelect = false;
            dataGridViewFiles.Name = "dataGridViewFiles";
            dataGridViewFiles.ReadOnly = true;
            dataGridViewFiles.RowHeadersVisible = false;
            dataGridViewFiles.RowTemplate.Height = 25;
            dataGridViewFiles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewFiles.Size = new System.Drawing.Size(238, 365);
            dataGridViewFiles.TabIndex = 0;
            dataGridViewFiles.CellClick += dataGridViewFiles_CellClick;
            // 
            // ColumnFileName
            // 
            ColumnFileName.DataPropertyName = "FileName";
            ColumnFileName.HeaderText = "File Name";
            ColumnFileName.Name = "ColumnFileName";
            ColumnFileName.ReadOnly = true;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(dataGridViewData);
            groupBox2.Dock = DockStyle.Fill;
            groupBox2.Location = new System.Drawing.Point(253, 3);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(544, 384);
            groupBox2.TabIndex = 2;
            groupBox2.TabStop = false;
            groupBox2.Text = "Selected file data";
            // 
            // dataGridViewData
            // 
            dataGridViewData.AllowUserToAddRows = false;
            dataGridViewData.AllowUserToDeleteRows = false;
            dataGridViewData.AllowUserToOrderColumns = true;
            dataGridViewData.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridViewData.BackgroundColor = System.Drawing.Color.White;
            dataGridViewData.BorderStyle = BorderStyle.None;
            dataGridViewData.ColumnHeadersHeight = 25;
            dataGridViewData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewData.Dock = DockStyle.Fill;
            dataGridViewData.Location = new System.Drawing.Point(3, 16);
            dataGridViewData.MultiSelect = false;
            dataGridViewData.Name = "dataGridViewData";
            dataGridViewData.ReadOnly = true;
            dataGridViewData.RowHeadersVisible = false;
            dataGridViewData.RowTemplate.Height = 25;
            dataGridViewData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewData.Size = new System.Drawing.Size(538, 365);
            dataGridViewData.TabIndex = 0;
            dataGridViewData.CellDoubleClick += dataGridViewData_CellDoubleClick;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Enabled = false;
            tableLayoutPanel2.Location = new System.Drawing.Point(250, 390);
            tableLayoutPanel2.Margin = new Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel2.Size = new System.Drawing.Size(550, 30);
            tableLayoutPanel2.TabIndex = 4;
            // 
            // frmDatabase
            // 
            ClientSize = new System.Drawing.Size(800, 450);
            Controls.Add(tableLayoutPanel1);
            Name = "frmDatabase";
            Text = "Database Preview";
            Controls.SetChildIndex(tableLayoutPanel1, 0);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridViewFiles).EndInit();
            groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridViewData).EndInit();
            ResumeLayout(false);

        }
        #endregion


    }
}
