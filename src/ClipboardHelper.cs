using System;
using System.Collections.Generic;
using System.Windows;

namespace QuickEntryMutliSkuPopup
{
    /// <summary>
    /// Reads the clipboard's text as Excel or Notepad copy it: one entry a line, each line split
    /// into cells at its tabs.
    /// </summary>
    public class ClipboardHelper
    {
        /// <summary>
        /// With no text on the clipboard the list is empty. The line break that ends a block copied
        /// from Excel leaves an empty last line, which makes no row.
        /// </summary>
        public static List<string[]> ParseClipboardData()
        {
            List<string[]> clipboardData = new List<string[]>();
            if (!Clipboard.ContainsText())
                return clipboardData;

            string[] lines = Clipboard.GetText().Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            int lineCount = lines.Length;
            if (lines[lineCount - 1].Length == 0)
                lineCount--;
            for (int i = 0; i < lineCount; i++)
                clipboardData.Add(lines[i].Split('\t'));
            return clipboardData;
        }
    }
}
