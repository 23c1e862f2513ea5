namespace CaptureStartPoint
{
    partial class frmMainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.buttonDefineShapes = new System.Windows.Forms.Button();
            this.buttonDatabase = new System.Windows.Forms.Button();
            this.buttonCapture = new System.Windows.Forms.Button();
            this.labelStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonDefineShapes
            // 
            this.buttonDefineShapes.Location = new System.Drawing.Point(12, 12);
            this.buttonDefineShapes.Name = "buttonDefineShapes";
            this.buttonDefineShapes.Size = new System.Drawing.Size(150, 43);
            this.buttonDefineShapes.TabIndex = 0;
            this.buttonDefineShapes.Text = "Define Shapes";
            this.buttonDefineShapes.Click += new System.EventHandler(this.buttonDefineShapes_Click);
            // 
            // buttonDatabase
            // 
            this.buttonDatabase.Location = new System.Drawing.Point(168, 12);
            this.buttonDatabase.Name = "buttonDatabase";
            this.buttonDatabase.Size = new System.Drawing.Size(150, 43);
            this.buttonDatabase.TabIndex = 1;
            this.buttonDatabase.Text = "Database";
            this.buttonDatabase.Click += new System.EventHandler(this.buttonDatabase_Click);
            // 
            // buttonCapture
            // 
            this.buttonCapture.Location = new System.Drawing.Point(324, 12);
            this.buttonCapture.Name = "buttonCapture";
            this.buttonCapture.Size = new System.Drawing.Size(150, 43);
            this.buttonCapture.TabIndex = 2;
            this.buttonCapture.Text = "Capture";
            this.buttonCapture.Click += new System.EventHandler(this.buttonCapture_Click);
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(12, 70);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(0, 14);
            this.labelStatus.TabIndex = 3;
            // 
            // frmMainForm
            // 
            this.ClientSize = new System.Drawing.Size(486, 95);
            this.Controls.Add(this.buttonDefineShapes);
            this.Controls.Add(this.buttonDatabase);
            this.Controls.Add(this.buttonCapture);
            this.Controls.Add(this.labelStatus);
            this.Name = "frmMainForm";
            this.Text = "Capture Start Point";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonDefineShapes;
        private System.Windows.Forms.Button buttonDatabase;
        private System.Windows.Forms.Button buttonCapture;
        private System.Windows.Forms.Label labelStatus;
    }
}
