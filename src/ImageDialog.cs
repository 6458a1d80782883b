/*
 * Lets the user pick a picture from a file or the clipboard, zoom it with the slider or mouse
 * wheel, and pan it by dragging inside the preview scroller. On OK, the visible viewport is
 * cropped out of the zoomed bitmap and left in Image for the caller. The Image setter is the
 * single place that refreshes the preview, resets the zoom range and toggles the controls. The
 * scroll handler keeps the view centred while zooming changes the content size.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Win32;
using WinForms = System.Windows.Forms;

namespace Work_From_Home_Planner
{
    public partial class ImageDialog : Window
    {
        private BitmapSource _image;
        private bool _isDraggingPicture;
        private Point _ptLastMousePoint;

        /// <summary>
        /// Frees the GDI bitmap handle that GetHbitmap allocates in OnPasteImage.
        /// </summary>
        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool DeleteObject(IntPtr hObject);

        public ImageDialog()
        {
            InitializeComponent();
            _isDraggingPicture = false;
            Image = null;
        }

        public BitmapSource Image
        {
            get { return _image; }
            set
            {
                _image = value;
                PreviewImage.Source = _image;

                if (_image != null)
                {
                    // Minimum zoom makes the longer side about 120 units. For example, a 600×400
                    // image gives 120/600 = 0.2, while a 20-unit image would give 6, which is
                    // capped at 4. The zoom starts at that minimum.
                    double scale = Math.Max(_image.Width, _image.Height);
                    double minimumZoom = Math.Min(120 / scale, 4);

                    ImageZoom.Minimum = minimumZoom;
                    ImageZoom.Value = minimumZoom;

                    ImageZoom.IsEnabled = true;
                    ClearButton.IsEnabled = true;
                }
                else
                {
                    ClearButton.IsEnabled = false;
                    ImageZoom.IsEnabled = false;

                    // With no image, the slider is reset to a neutral 1 and disabled.
                    ImageZoom.Minimum = 1;
                    ImageZoom.Value = 1;
                }
            }
        }

        private void OnOpenImage(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog
                {
                    Filter = "Image Files(*.bmp;*.jpg;*.gif;*.tiff;*.png)|*.bmp;*.jpg;*.gif;*.tiff;*.png|All files(*.*)|*.*",
                    Multiselect = false,
                    Title = "Browse for Image File..."
                };

            try
            {
                if (openFileDialog.ShowDialog(this).GetValueOrDefault(false))
                {
                    // A bad file or an undecodable image throws here and is reported in the
                    // message box below.
                    Image = new BitmapImage(new Uri(openFileDialog.FileName));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to load image file. Error is:\r\n" + ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void OnOK(object sender, RoutedEventArgs e)
        {
            if (Image != null)
            {
                // Width is in device-independent units and PixelWidth in pixels, so a 1000-pixel
                // image at 192 dpi gives 500/1000 = 0.5. Scaling by zoom × ratio makes the scaled
                // bitmap's pixel size equal the display size times the zoom.
                double displayToPixelWidthRatio = Image.Width / Image.PixelWidth;
                double displayToPixelHeightRatio = Image.Height / Image.PixelHeight;

                TransformedBitmap scaledImage = new TransformedBitmap();
                scaledImage.BeginInit();
                scaledImage.Source = Image;
                scaledImage.Transform = new ScaleTransform(ImageZoom.Value * displayToPixelWidthRatio, ImageZoom.Value * displayToPixelHeightRatio);
                scaledImage.EndInit();
                // The crop starts at the scroll offsets. Its size is capped by the pixels left
                // past the offset, so a viewport wider than the image still stays inside the
                // bitmap. For example, a 300-pixel scaled width with offset 0 and a 500 viewport
                // gives a width of 300.
                CroppedBitmap croppedImage = new CroppedBitmap(scaledImage, new Int32Rect(
                    Convert.ToInt32(PreviewImageScroll.HorizontalOffset),
                    Convert.ToInt32(PreviewImageScroll.VerticalOffset),
                    Convert.ToInt32(Math.Min(PreviewImageScroll.ViewportWidth, scaledImage.PixelWidth - PreviewImageScroll.HorizontalOffset)),
                    Convert.ToInt32(Math.Min(PreviewImageScroll.ViewportHeight, scaledImage.PixelHeight - PreviewImageScroll.VerticalOffset))
                ));

                // This assigns the field rather than the property, so the setter does not reset
                // the preview and zoom just before closing.
                _image = croppedImage;
            }

            DialogResult = true;
        }

        private void OnActivated(object sender, EventArgs e)
        {
            // Rechecked on every activation, because the clipboard may change while the dialog is
            // in the background.
            PasteImage.IsEnabled = WinForms.Clipboard.ContainsImage();
        }

        private void OnPasteImage(object sender, RoutedEventArgs e)
        {
            if (WinForms.Clipboard.ContainsImage())
            {
                System.Drawing.Bitmap bitmap = (System.Drawing.Bitmap) WinForms.Clipboard.GetImage();
                if (bitmap != null)
                {
                    // GetHbitmap creates a GDI bitmap handle. The finally block releases it and the
                    // clipboard bitmap even if the conversion throws.
                    IntPtr hBitmap = bitmap.GetHbitmap();
                    try
                    {
                        Image = Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                    }
                    finally
                    {
                        DeleteObject(hBitmap);
                        bitmap.Dispose();
                    }
                }
            }
        }

        private void OnClearImage(object sender, RoutedEventArgs e)
        {
            Image = null;
        }

        private void OnPictureMouseLDown(object sender, MouseButtonEventArgs e)
        {
            if (!_isDraggingPicture)
            {
                PreviewImage.CaptureMouse();
                _isDraggingPicture = true;
                // The position is measured against the scroller rather than the image, because the
                // image itself moves while dragging.
                _ptLastMousePoint = e.GetPosition(PreviewImageScroll);
            }
        }
        private void OnPictureMouseLUp(object sender, MouseButtonEventArgs e)
        {
            PreviewImage.ReleaseMouseCapture();
            _isDraggingPicture = false;
        }

        private void OnPictureMouseMove(object sender, MouseEventArgs e)
        {
            if (_isDraggingPicture)
            {
                Point pt = e.GetPosition(PreviewImageScroll);
                // The content follows the cursor: moving the mouse 10 units right lowers the
                // offset by 10.
                PreviewImageScroll.ScrollToHorizontalOffset(PreviewImageScroll.HorizontalOffset - (pt.X - _ptLastMousePoint.X));
                PreviewImageScroll.ScrollToVerticalOffset(PreviewImageScroll.VerticalOffset - (pt.Y - _ptLastMousePoint.Y));
                _ptLastMousePoint = pt;
            }
        }

        private void OnPictureMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // A standard wheel notch of 120 changes the zoom by 0.12. Marking the event handled
            // stops the scroller from also scrolling.
            ImageZoom.Value += 0.001 * e.Delta;
            e.Handled = true;
        }

        private void OnPreviewImageScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Keeps the viewport centre fixed when zooming changes the extent: new offset =
            // (offset + half viewport) × new/old extent − half viewport. With extent 1000→2000,
            // viewport 200 and offset 400, the centre moves from 500 to 1000, giving offset 900.
            // User scrolls are skipped, and so is a first layout from zero extent, which would
            // divide by zero.
            if (e.ExtentHeightChange != 0 && e.VerticalChange == 0 && e.ExtentHeight != e.ExtentHeightChange)
            {
                PreviewImageScroll.ScrollToVerticalOffset((PreviewImageScroll.VerticalOffset + e.ViewportHeight / 2) * (e.ExtentHeight / (e.ExtentHeight - e.ExtentHeightChange)) - e.ViewportHeight / 2);
            }

            // The same centring rule applied to the horizontal axis.
            if (e.ExtentWidthChange != 0 && e.HorizontalChange == 0 && e.ExtentWidth != e.ExtentWidthChange)
            {
                PreviewImageScroll.ScrollToHorizontalOffset((PreviewImageScroll.HorizontalOffset + e.ViewportWidth / 2) * (e.ExtentWidth / (e.ExtentWidth - e.ExtentWidthChange)) - e.ViewportWidth / 2);
            }
        }
    }
}
