using System;
using System.Linq;
using Northwoods.GoXam;

namespace Vector.CANalyzer.Ethernet.NetworkMonitor.GoWPF
{
    /// <summary>
    /// A converter from indices to SolidColorBrush colors.
    /// </summary>
    public class ColorConverter : Converter
    {
        /// <summary>
        /// Construct a converter that handles the colors in a ColorList.
        /// </summary> 
        public ColorConverter()
            : base()
        {
        }

        /// <summary>
        /// Returns the solid color brush at the given index, limited to the last entry of the list.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            // With no ColorList assigned, every value converts to null.
            if (Objects != null)
            {
                // A null value is treated as index 0. Other values must be a boxed int, or the
                // unboxing cast throws.
                int index = value != null ? (int)value : 0;
                int count = Objects.Count();
                // Clamps indices that are too large to the last color. With 4 colors, index 9
                // becomes 3.
                if (index >= count) index = count - 1;
                // An empty list, where count - 1 is -1, or a negative index fails this check and
                // yields null rather than throwing.
                if (index >= 0)
                {
                    return Objects.ElementAt(index).Brush;
                }
            }
            return null;
        }

        private ColorList _colorList;

        public ColorList Objects
        {
            get { return _colorList; }
            set { _colorList = value; }
        }
    }
}
