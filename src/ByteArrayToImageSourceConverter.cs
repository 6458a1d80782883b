/*
 * Turns stored byte arrays into WPF images for data binding, and turns bitmaps back into bytes.
 * Arrays of two or more bytes are decoded as PNG data. A null or one-byte array instead gets a
 * generated 30x30 square with a "$" cut out of it. Its colour comes from that single byte, or is
 * gray for null. ConvertBack encodes a BitmapSource as PNG bytes. Any exception in either
 * direction returns DependencyProperty.UnsetValue.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.IO;

namespace Work_From_Home_Planner {
	[ValueConversion(typeof(byte[]), typeof(System.Windows.Media.ImageSource))]
	class ByteArrayToImageSourceConverter : IValueConverter {
		/// <summary>
		/// Colour table for generated icons, indexed by the first byte modulo 11; for example, byte
		/// 25 gives 25 % 11 = 3, which is CornflowerBlue.
		/// </summary>
		readonly System.Windows.Media.Brush[] _imageBrushes = new System.Windows.Media.Brush[] { System.Windows.Media.Brushes.IndianRed, System.Windows.Media.Brushes.BlueViolet, System.Windows.Media.Brushes.Brown, System.Windows.Media.Brushes.CornflowerBlue, System.Windows.Media.Brushes.DarkTurquoise, System.Windows.Media.Brushes.DeepPink, System.Windows.Media.Brushes.ForestGreen, System.Windows.Media.Brushes.Goldenrod, System.Windows.Media.Brushes.MediumSlateBlue, System.Windows.Media.Brushes.MediumVioletRed, System.Windows.Media.Brushes.MediumSeaGreen };

		#region Implementation of IValueConverter
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			try {
				object returnValue;
				byte[] result = (byte[])value;
				// A single byte only picks the icon colour. An empty, non-null array reaches
				// result[0] below, throws, and returns UnsetValue through the catch.
				if ((result != null) && (result.Length > 1)) {
					// Create the returned image based on the bit bytes
					MemoryStream stream = new MemoryStream(result);
					System.Windows.Media.Imaging.PngBitmapDecoder decoder = new System.Windows.Media.Imaging.PngBitmapDecoder(stream, System.Windows.Media.Imaging.BitmapCreateOptions.PreservePixelFormat, System.Windows.Media.Imaging.BitmapCacheOption.Default);
					// Only the first frame is returned; any further frames in the data are
					// ignored.
					returnValue = decoder.Frames[0];
				}
				else {
					// Create a generic icon based on the worksheet item type
					System.Windows.Media.Brush brush = System.Windows.Media.Brushes.Gray;
					if (result != null) {
						// Select a brush from the available ones; for more than 11 brushes, it just starts over again
						brush = _imageBrushes[result[0] % _imageBrushes.Length];
					}
					// Create the icon
					System.Windows.Media.FormattedText ft = new System.Windows.Media.FormattedText("$", System.Globalization.CultureInfo.GetCultureInfo("en-us"),
						System.Windows.FlowDirection.LeftToRight,
						new System.Windows.Media.Typeface(new System.Windows.Media.FontFamily("Tahoma"),
						System.Windows.FontStyles.Normal, System.Windows.FontWeights.Bold, System.Windows.FontStretches.Normal),
						24, System.Windows.Media.Brushes.Black);
					// The (8,-2) origin places the glyph inside the 30x30 square built below.
					System.Windows.Media.Geometry textGeometry = ft.BuildGeometry(new System.Windows.Point(8,-2));

					System.Windows.Media.GeometryGroup geometryGroup = new System.Windows.Media.GeometryGroup();
					// EvenOdd leaves the area where the glyph overlaps the square unfilled, so the
					// "$" shows as a hole through the coloured square.
					geometryGroup.FillRule = System.Windows.Media.FillRule.EvenOdd;
					geometryGroup.Children.Add(new System.Windows.Media.RectangleGeometry(new Rect(0, 0, 30, 30)));
					geometryGroup.Children.Add(textGeometry);

					System.Windows.Media.GeometryDrawing geometryDrawing = new System.Windows.Media.GeometryDrawing {Geometry = geometryGroup, Brush = brush, Pen = null};

					System.Windows.Media.DrawingImage resultImage = new System.Windows.Media.DrawingImage(geometryDrawing);
					// Freezing makes the drawing immutable, so it can be shared and used across
					// threads.
					resultImage.Freeze();
					returnValue = resultImage;
				}
				return returnValue;
			}
			catch (Exception) {
				// UnsetValue makes the binding treat the conversion as failed instead of showing a
				// broken image.
				return DependencyProperty.UnsetValue;
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			try {
				object resultBytes = null;
				// Values that are not bitmaps, including null, fall through and return null.
				if (value is System.Windows.Media.Imaging.BitmapSource) {
					// Create an in-memory representation of this picture
					MemoryStream stream = new MemoryStream();
					System.Windows.Media.Imaging.PngBitmapEncoder encoder = new System.Windows.Media.Imaging.PngBitmapEncoder();
					encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create((System.Windows.Media.Imaging.BitmapSource)value));
					encoder.Save(stream);
					resultBytes = stream.ToArray();
				}

				return resultBytes;
			}
			catch (Exception) {
				return DependencyProperty.UnsetValue;
			}
		}
		#endregion
	}
}
