/*
 * Checks that captures stored through DatabaseHelper can be read back from the default database
 * file, and that frmDatabase lists the database files and shows the rows of the one picked. Both
 * tests start from InsertCapture, which clears the Database folder of .db files and then waits
 * until the insert can be read, so each test sees only the default file plus what it copies in.
 * The second test reaches the form's grids, label and cell-click handler by name through
 * FormsHelper instead of real mouse input.
 */
using CaptureStartPoint.Forms;
using CaptureStartPoint.Helpers;
using CMP.Core.Windows.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CaptureStartPoint.Tests
{
    public class DatabaseTests
    {
        private static readonly string Folder = Path.Combine(StartupHelper.DataFolder, "Database");
        private static readonly string DefaultFile = Path.Combine(Folder, "Database.db");

        /// <summary>
        /// Leaves the default database file alone in its folder, holding one capture of two
        /// barcodes; the entry with an empty code is not stored.
        /// </summary>
        private static void InsertCapture()
        {
            Directory.CreateDirectory(Folder);
            // Removing every .db file also drops the Copy.db left by an earlier run, which would
            // otherwise make the file grid count three.
            foreach (var file in Directory.GetFiles(Folder, "*.db"))
                File.Delete(file);

            var barcodes = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("Left", "CODE-1"),
                new KeyValuePair<string, string>("Middle", ""),
                new KeyValuePair<string, string>("Right", "CODE-2")
            };
            // The fixed date lets the stored text be compared exactly; the test expects the flag
            // true to be stored as the capture type "Manual".
            DatabaseHelper.InsertCapture(true, new DateTime(2026, 12, 14, 10, 30, 45), barcodes, new List<string> { "/captures/1.png" });

            // The rows are polled rather than read at once: three entries minus the empty one
            // should give 2.
            Assert.True(FormsHelper.WaitFor(() => DatabaseHelper.RetrieveAllFileData(DefaultFile).Rows.Count == 2));
        }

        [Fact]
        public void InsertCaptureStoresOneRowPerBarcodeAndAMissingFileGivesNone()
        {
            InsertCapture();

            var rows = DatabaseHelper.RetrieveAllFileData(DefaultFile).Rows.Cast<DataRow>().ToList();
            // Sorting first means the check does not depend on the order the rows come back in.
            Assert.Equal(new[] { "CODE-1", "CODE-2" }, rows.Select(r => r["Barcode"].ToString()).OrderBy(x => x));
            Assert.All(rows, r =>
            {
                Assert.Equal("Manual", r["CaptureType"].ToString());
                Assert.Equal("2026-12-14 10:30:45", r["CaptureDate"].ToString());
                Assert.Equal("/captures/1.png", r["ImagePath"].ToString());
            });

            // A path with no file behind it is expected to give an empty table, not an exception.
            Assert.Equal(0, DatabaseHelper.RetrieveAllFileData(Path.Combine(Folder, "Missing.db")).Rows.Count);
        }

        [Fact]
        public void DatabaseScreenListsTheFilesAndShowsTheSelectedOnesRows()
        {
            InsertCapture();
            // The copy makes a second file for the grid, and since it holds the same two rows, the
            // counts checked below hold whichever file ends up in row 1.
            File.Copy(DefaultFile, Path.Combine(Folder, "Copy.db"));

            FormsHelper.UseFormsContext();
            using (var form = new frmDatabase())
            {
                form.Show();
                var files = FormsHelper.Field<DataGridView>(form, "dataGridViewFiles");
                Assert.True(FormsHelper.WaitFor(() => files.Rows.Count == 2));

                // Calling the handler directly selects nothing, so the second file row is selected
                // by hand before the call that stands for a click on it.
                files.ClearSelection();
                files.Rows[1].Selected = true;
                FormsHelper.Call(form, "dataGridViewFiles_CellClick", files, new DataGridViewCellEventArgs(0, 1));

                Assert.Equal(2, FormsHelper.Field<DataGridView>(form, "dataGridViewData").Rows.Count);
                Assert.Equal("Records count: 2", FormsHelper.Field<Label>(form, "labelMessage").Text);
                form.Close();
            }
        }
    }
}
