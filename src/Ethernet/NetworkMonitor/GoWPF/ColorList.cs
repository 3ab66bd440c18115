/*
 * Holds the entries that ColorConverter looks up by list position, with an index past the end
 * falling back to the last entry, so list order decides which brush a value gets.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Vector.CANalyzer.Ethernet.NetworkMonitor.GoWPF
{
    public class ColorList : List<ColorInfo>
    {
    }

    public class ColorInfo
    {
        private int _index;
        private SolidColorBrush _brush;
        private string _description;

        /// <summary>
        /// ColorConverter never reads this; it selects entries by position in the list instead.
        /// </summary>
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public SolidColorBrush Brush
        {
            get { return _brush; }
            set { _brush = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
    }
}
