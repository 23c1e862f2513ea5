// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using CMP.Core.Interfaces;
using CMP.Core.Models.Shape;
using CMP.Core.Windows.Extensions;
using System;
using System.Windows.Forms;

namespace CMP.Core.Windows.Forms
{
    public partial class dlgAddShape : frmBase
    {
        public dlgAddShape()
        {
            InitializeComponent();
            TranslateForm();
            comboBoxKind.SelectedIndex = 0;
        }

        public IShape Shape { get; private set; }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(textBoxName.Text))
            {
                dlgMessageBox.ShowMessage(Text, "Enter the shape's name".T(), MessageBoxButtons.OK);
                return;
            }

            Shape = comboBoxKind.SelectedIndex == 0 ? (IShape)new RectangleShape() : new Polygon();
            Shape.Name = textBoxName.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
