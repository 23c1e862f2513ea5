/*
 * Stores each capture in SQLite as a row holding its date as DateTime ticks and a Manual or Device
 * type, plus child rows for its non-empty barcodes and image paths, linked by the new capture id.
 * The tables are created on demand before every insert, so no separate setup call is needed.
 * RetrieveAllFileData opens a given database file, joins captures with their barcodes and image
 * paths, and turns the stored ticks back into a readable timestamp.
 */
using CMP.Core.Windows.Models.Database;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace CaptureStartPoint.Helpers
{
    public static class DatabaseHelper
    {
        private static readonly SqliteDatabase SqliteDatabase = new SqliteDatabase();
        public static async Task InitTables()
        {
            string query = "CREATE TABLE IF NOT EXISTS Capture (Id INTEGER PRIMARY KEY AUTOINCREMENT, CaptureDate INTEGER, CaptureType TEXT);";
            await SqliteDatabase.ExecuteNonQuery(query);
            query = "CREATE TABLE IF NOT EXISTS Barcode (Id INTEGER PRIMARY KEY AUTOINCREMENT, CaptureId INTEGER, Name TEXT, Barcode TEXT);";
            await SqliteDatabase.ExecuteNonQuery(query);
            query = "CREATE TABLE IF NOT EXISTS ImagePath (Id INTEGER PRIMARY KEY AUTOINCREMENT, CaptureId INTEGER, ImagePath TEXT);";
            await SqliteDatabase.ExecuteNonQuery(query);
        }

        /// <summary>
        /// Being async void, callers cannot await this method, so it returns at its first await and
        /// an exception thrown inside it is not handed back to the caller.
        /// </summary>
        public static async void InsertCapture(bool isManual, DateTime date, List<KeyValuePair<string, string>> barcodes, List<string> imagesPaths)
        {
            await InitTables();
            var keyValues = new Dictionary<string, object>
            {
                { "CaptureDate",date.Ticks},
                { "CaptureType",isManual?"Manual":"Device"}
            };
            var cId = await SqliteDatabase.Insert("Capture", keyValues);
            // Barcode and image rows are written only when the capture insert returned a positive
            // id to link them to.
            if (cId > 0)
            {
                // A null list is treated as empty; a barcode entry with a null or empty value is
                // skipped, and its key becomes the Name column.
                foreach (var barcode in barcodes ?? new List<KeyValuePair<string, string>>())
                {
                    if (!String.IsNullOrEmpty(barcode.Value))
                    {
                        keyValues = new Dictionary<string, object>
                    {
                        { "CaptureId",cId},
                        { "Name",barcode.Key},
                        { "Barcode",barcode.Value}
                    };
                        await SqliteDatabase.Insert("Barcode", keyValues);
                    }
                }
                foreach (var imagePath in imagesPaths ?? new List<string>())
                {
                    if (!String.IsNullOrEmpty(imagePath))
                    {
                        keyValues = new Dictionary<string, object>
                    {
                        { "CaptureId",cId},
                        { "ImagePath",imagePath}
                    };
                        await SqliteDatabase.Insert("ImagePath", keyValues);
                    }
                }
            }
        }

        public static DataTable RetrieveAllFileData(string filePath)
        {
            DataTable result = new DataTable();
            // Any failure, such as a bad path or missing tables, is swallowed and the empty table
            // is returned.
            try
            {
                var database = new CMP.Core.Windows.Models.Database.SqliteDatabase(filePath);
                // Ticks divided by 10000000 give seconds since 0001-01-01, and subtracting
                // 62135596800 gives Unix seconds; for example, 621355968000000000 ticks gives 0,
                // which is 1970-01-01 00:00:00. Because of the inner joins, a capture without a
                // barcode or without an image is left out, and a capture with 2 barcodes and 3
                // images yields 6 rows.
                string query = @"SELECT cap.Id,cap.CaptureType,strftime('%Y-%m-%d %H:%M:%S', cap.CaptureDate / 10000000 - 62135596800, 'unixepoch') as CaptureDate,
                            bar.Barcode,imp.ImagePath
                            from Capture cap inner join Barcode bar on cap.Id = bar.CaptureId
                            inner join ImagePath imp on cap.Id = imp.CaptureId";
                result = database.RetrieveData(query);
            }
            catch
            {
            }

            return result;
        }
    }
}
