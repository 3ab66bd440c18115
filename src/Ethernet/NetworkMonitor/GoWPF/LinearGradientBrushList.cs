/*
 * Holds the gradient entries that ColorNodeConverter looks up by list position, with an index past
 * the end falling back to the last entry, so list order decides the brush.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Vector.CANalyzer.Ethernet.NetworkMonitor.GoWPF
{
    public class LinearGradientBrushList : List<LinearGradientBrushInfo>
    {
    }

    public class LinearGradientBrushInfo
    {
        private int _index;
        private LinearGradientBrush _brush;
        private string _description;

        /// <summary>
        /// ColorNodeConverter never reads this; it uses list position instead.
        /// </summary>
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// ColorNodeConverter returns this brush as its conversion result.
        /// </summary>
        public LinearGradientBrush LinearBrush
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
