/*
 * Models one grid row: a product name plus five string quantity cells, with change notification
 * for binding and edit cancel based on a saved copy. Each quantity setter passes its value through
 * setQty, and setQty depends on the row colour that the name setter resets, so the order of
 * assignments matters. A class-level validation rule checks the name length. BeginEdit, CancelEdit
 * and EndEdit keep a memberwise copy to restore from.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace QuickEntryMutliSkuPopup
{
    [CustomValidation(typeof(CopyAndPasteProduct), "ValidateAvailability")]
    public class CopyAndPasteProduct : INotifyPropertyChanged, ICloneable, IEditableObject
    {
        /// <summary>
        /// Copy taken by BeginEdit and restored by CancelEdit; it is null outside an edit.
        /// </summary>
        private CopyAndPasteProduct copy;
        private string _column1 ="";
        private string _column2 = "";
        private string _column3 = "";
        private string _column4 = "";
        private string _column5 = "";
        private string _productfullName;
        private string _dataRowBackgroundColor = "LightGray";

        public CopyAndPasteProduct()
        { }

        public string ProductfullName
        {
            get { return _productfullName; }
            set
            {
                // A null name is ignored, so the old name and colour stay and no notification
                // fires.
                if (value != null)
                {
                    _productfullName = value;
                    DataRowBackgroundColor = "LightGray";
                    OnPropertyChanged("ProductfullName");
                }
            }
        }

        public string column1
        {
            get { return _column1; }
            set
            {
                _column1 = setQty(value);
                OnPropertyChanged("column1");
            }
        }

        public string column2
        {
            get { return _column2; }
            set
            {
                _column2 = setQty(value);
                OnPropertyChanged("column2");
            }
        }

        public string column3
        {
            get { return _column3; }
            set
            {
                _column3 = setQty(value);
                OnPropertyChanged("column3");
            }
        }

        public string column4
        {
            get { return _column4; }
            set
            {
                _column4 = setQty(value);
                OnPropertyChanged("column4");
            }
        }

        public string column5
        {
            get { return _column5; }
            set
            {
                _column5 = setQty(value);
                OnPropertyChanged("column5");
            }
        }

        public string DataRowBackgroundColor
        {
            get { return _dataRowBackgroundColor; }
            set
            {
                _dataRowBackgroundColor = value;
                OnPropertyChanged("DataRowBackgroundColor");
            }
        }

        /// <summary>
        /// Only column 1 is read as a number; any other column number returns 0.
        /// </summary>
        public int Qty(int a_ColNum)
        {
            if (a_ColNum == 1) return validateQty(_column1);
            else return 0;
        }

        /// <summary>
        /// While the row colour is LightGray, which is its initial value and is set again on every
        /// name change, any quantity stores an empty string; otherwise the value is parsed, so "7"
        /// stays "7" and "abc" becomes "0".
        /// </summary>
        private string setQty(string a_qty)
        {
            if (DataRowBackgroundColor == "LightGray") return string.Empty;
            else return validateQty(a_qty).ToString();
        }

        /// <summary>
        /// int.Parse throws on null, empty, non-numeric or out-of-range text, and every such case
        /// yields 0; for example "12" gives 12 and "" gives 0.
        /// </summary>
        private int validateQty(string a_qty)
        {
            int v;
            try
            {
                v = int.Parse(a_qty);
            }
            catch
            {
                v = 0;
            }

            return v;
        }

        /// <summary>
        /// Example: "WXYZ" has length 4 and fails, with the error attached to ProductfullName,
        /// while "XYZ" passes; a product whose name was never set has a null name here, and the
        /// length check throws.
        /// </summary>
        public static ValidationResult ValidateAvailability(CopyAndPasteProduct product)
        {
            if (product.ProductfullName.Length > 3)
            {
                return new ValidationResult("The value's length should be <= 3",
                      new[] { "ProductfullName" });
            }
            // Success!
            return ValidationResult.Success;
        }

        /// <summary>
        /// Assigns through the public setters, so every copied quantity goes through setQty again
        /// and a change notification fires for each property. The colour is copied after the name,
        /// which resets it, and before the quantities, so setQty sees the copied row's colour.
        /// </summary>
        public void CopyFrom(CopyAndPasteProduct Product)
        {
            ProductfullName = Product.ProductfullName;
            DataRowBackgroundColor = Product.DataRowBackgroundColor;
            column1 = Product.column1;
            column2 = Product.column2;
            column3 = Product.column3;
            column4 = Product.column4;
            column5 = Product.column5;
        }

        #region INotifyPropertyChanged members

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// MemberwiseClone makes a shallow copy, which is enough here because every field is a
        /// string or the reference to the saved copy.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        #endregion
        #region IEditableObject Members

        public void BeginEdit()
        {
            if (copy == null)
            {
                copy = new CopyAndPasteProduct();
            }
            this.copy = (CopyAndPasteProduct)this.Clone();

        }

        /// <summary>
        /// BeginEdit must have run first; with no saved copy, copy is null and CopyFrom throws.
        /// </summary>
        public void CancelEdit()
        {
            this.CopyFrom(this.copy);
        }

        public void EndEdit()
        {
            this.copy = null;
        }
        #endregion

    }
}
