/*
 * Turns a byte array holding a XamlPackage rich-text payload into a new FlowDocument for one-way
 * binding. A null array yields DependencyProperty.UnsetValue, so the binding uses its fallback or
 * default value, and converting back throws NotSupportedException.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Windows.Documents;

namespace Work_From_Home_Planner
{
    [ValueConversion(typeof(byte[]), typeof(FlowDocument))]
    class ByteArrayToFlowDocumentConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            byte[] byteArray = (byte[])value;

            if (byteArray != null)
            {
                FlowDocument document = new FlowDocument();
                TextRange range = new TextRange(document.ContentStart, document.ContentEnd);
                // The range spans the whole empty document, so the loaded package becomes its
                // entire content.
                range.Load(new MemoryStream(byteArray), DataFormats.XamlPackage);
                return document;
            }

            return DependencyProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
