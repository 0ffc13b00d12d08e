/*
 * Uses xUnit to check CopyAndPasteProduct rows. It covers three things: validation of the sample
 * collection, how the quantity columns react to the row's color and name, and how BeginEdit,
 * CancelEdit and EndEdit save and restore a row.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Xunit;

namespace QuickEntryMutliSkuPopup.Tests
{
    public class CopyAndPasteProductTests
    {
        [Fact]
        public void SampleRowsHoldTwentyNamesThatFailTheLengthRule()
        {
            CopyAndPasteProducts rows = new CopyAndPasteProducts();
            int invalid = 0;

            foreach (CopyAndPasteProduct row in rows)
            {
                List<ValidationResult> results = new List<ValidationResult>();
                // The last argument true makes every validation attribute count, not only
                // Required; rows that pass are skipped.
                if (Validator.TryValidateObject(row, new ValidationContext(row), results, true))
                    continue;
                invalid++;
                Assert.Equal("WXYZ", row.ProductfullName);
                // Single also demands exactly one result, so each bad row fails on its name alone.
                Assert.Equal(new[] { "ProductfullName" }, results.Single().MemberNames);
            }

            Assert.Equal(100, rows.Count);
            Assert.Equal(20, invalid);
        }

        [Fact]
        public void QuantitiesAreBlankWhileTheRowIsLightGrayAndParsedOtherwise()
        {
            CopyAndPasteProduct row = new CopyAndPasteProduct();
            row.column1 = "5";
            // A new row is expected to be light gray, which keeps the quantity blank.
            Assert.Equal("", row.column1);

            row.DataRowBackgroundColor = "White";
            row.column1 = "7";
            row.column2 = "abc";
            Assert.Equal("7", row.column1);
            // Non-numeric text is expected to read back as "0".
            Assert.Equal("0", row.column2);
            Assert.Equal(7, row.Qty(1));

            row.ProductfullName = "XYZ";
            row.column3 = "9";
            // With the name XYZ, the quantity is expected to go blank even on a white row.
            Assert.Equal("", row.column3);
        }

        [Fact]
        public void CancelEditRestoresTheSavedRowAndEndEditKeepsIt()
        {
            CopyAndPasteProduct row = new CopyAndPasteProduct { ProductfullName = "ABC" };

            row.BeginEdit();
            row.ProductfullName = "DEF";
            row.CancelEdit();
            Assert.Equal("ABC", row.ProductfullName);

            row.BeginEdit();
            row.ProductfullName = "GHI";
            row.EndEdit();
            // After EndEdit, this null is expected not to take, so GHI stays.
            row.ProductfullName = null;
            Assert.Equal("GHI", row.ProductfullName);

            row.DataRowBackgroundColor = "White";
            row.column1 = "7";
            row.BeginEdit();
            row.ProductfullName = "JKL";
            row.CancelEdit();
            // CancelEdit must restore the color and quantity saved at BeginEdit, not only the
            // name.
            Assert.Equal("White", row.DataRowBackgroundColor);
            Assert.Equal("7", row.column1);
        }
    }
}
