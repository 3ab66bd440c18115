using System;
using System.Linq;
using Northwoods.GoXam;

namespace Vector.CANalyzer.Ethernet.NetworkMonitor.GoWPF
{
    /// <summary>
    /// A converter from indices to LinearGradientBrush colors.
    /// </summary>
    public class ColorNodeConverter : Converter
    {
        /// <summary>
        /// Construct a converter that handles the brushes in a LinearGradientBrushList.
        /// </summary> 
        public ColorNodeConverter()
            : base()
        {
        }

        /// <summary>
        /// Returns the gradient brush at the given index, limited to the last entry of the list.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            // With no list assigned, every value converts to null.
            if (Objects != null)
            {
                // A null value picks the first entry. Any non-null value must be a boxed int, or
                // the cast throws InvalidCastException.
                int index = value != null ? (int)value : 0;
                int count = Objects.Count();
                // Indices past the end clamp to the last gradient. For example, with 3 entries an
                // index of 5 gives entry 2.
                if (index >= count) index = count - 1;
                // This fails for an empty list, because count - 1 is -1, and for negative input,
                // so both return null.
                if (index >= 0)
                {
                    return Objects.ElementAt(index).LinearBrush;
                }
            }
            return null;
        }

        private LinearGradientBrushList _LinearGradientBrushList;

        public LinearGradientBrushList Objects
        {
            get { return _LinearGradientBrushList; }
            set { _LinearGradientBrushList = value; }
        }
    }
}
