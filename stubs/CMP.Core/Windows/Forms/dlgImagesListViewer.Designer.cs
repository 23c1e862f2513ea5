// Replacement of the maker's CMP.Core framework, which can't be had (see README).
namespace CMP.Core.Windows.Forms
{
    partial class dlgImagesListViewer
    {
        private void InitializeComponent()
        {
            this.listBoxImages = new System.Windows.Forms.ListBox();
            this.pictureBoxImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImage)).BeginInit();
            this.SuspendLayout();
            // 
            // listBoxImages
            // 
            this.listBoxImages.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listBoxImages.IntegralHeight = false;
            this.listBoxImages.Name = "listBoxImages";
            this.listBoxImages.Size = new System.Drawing.Size(800, 60);
            this.listBoxImages.TabIndex = 0;
            this.listBoxImages.SelectedIndexChanged += new System.EventHandler(this.listBoxImages_SelectedIndexChanged);
            // 
            // pictureBoxImage
            // 
            this.pictureBoxImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxImage.Name = "pictureBoxImage";
            this.pictureBoxImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxImage.TabStop = false;
            // 
            // dlgImagesListViewer
            // 
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.pictureBoxImage);
            this.Controls.Add(this.listBoxImages);
            this.Name = "dlgImagesListViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Images";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImage)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox listBoxImages;
        private System.Windows.Forms.PictureBox pictureBoxImage;
    }
}
