/*
 * Maps a worksheet item type string to WPF visibility for one-way bindings, hiding only the type
 * "=".
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Work_From_Home_Planner
{
    [ValueConversion(typeof(string), typeof(Visibility))]
    class WorksheetItemTypeToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType,
                            object parameter, System.Globalization.CultureInfo culture)
        {
            //Convert string to Visibility
            string str = value?.ToString();
            Visibility retVis = Visibility.Visible;

            // The match is exact and case-sensitive. Null or any other value stays Visible, and
            // Hidden still reserves layout space.
            if (str == "=")
            {
                retVis = Visibility.Hidden;
            }

            return retVis;
        }

        public object ConvertBack(object value, Type targetType,
                   object parameter, System.Globalization.CultureInfo culture)
        {
            // Two-way bindings fail here.
            throw new NotImplementedException();
        }
      
    }
}
