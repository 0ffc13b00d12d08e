/*
 * Fills an observable collection with sample product rows for the grid when it is constructed.
 */
using System.Collections.ObjectModel;

namespace QuickEntryMutliSkuPopup
{
    public class CopyAndPasteProducts : ObservableCollection<CopyAndPasteProduct>
    {
        public CopyAndPasteProducts()
        {
            // the argument can change the number of records you wish to be added.            
            CreateGenericProductData(100);
        }

        /// <summary>
        /// Every fifth row, at i = 0, 5, 10 and so on, gets a four-character name that fails the
        /// length rule, so 100 rows give 20 invalid and 80 valid names.
        /// </summary>
        private void CreateGenericProductData(int recordCount)
        {
            for (int i = 0; i < recordCount; i++)
            {
                if (i % 5 == 0)
                {
                    Add(new CopyAndPasteProduct() { ProductfullName = "WXYZ" });
                }
                else
                {
                    Add(new CopyAndPasteProduct() { ProductfullName = "XYZ" });
                }
            }
        }
    }
}
