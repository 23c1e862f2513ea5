// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace CMP.Core.Windows.Forms
{
    public partial class dlgImagesListViewer : frmBase
    {
        public dlgImagesListViewer(List<string> imagesPaths)
        {
            InitializeComponent();
            TranslateForm();
            listBoxImages.Items.AddRange(imagesPaths.ToArray());
            if (imagesPaths.Count > 0)
                listBoxImages.SelectedIndex = 0;
        }

        private void listBoxImages_SelectedIndexChanged(object sender, EventArgs e)
        {
            pictureBoxImage.Image?.Dispose();
            pictureBoxImage.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes((string)listBoxImages.SelectedItem)));
        }
    }
}
