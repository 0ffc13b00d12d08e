using System.Windows;

namespace QuickEntryMutliSkuPopup
{
    /// <summary>
    /// App
    /// </summary>
    public partial class App : Application
    {
    }
}
