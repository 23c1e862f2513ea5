// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using System;

namespace CMP.Core.Models.Camera
{
    public class ScanBarcodeResult
    {
        public Guid ShapeID { get; set; }

        public int ResultsCount { get; set; }

        public string FirstBarcode { get; set; }
    }
}
