/*
 * Fills a WPF image with a generated colour pattern sized to the clientArea element, rebuilding it
 * when the window loads and on every resize. Both handlers call updateImage, which passes the
 * element's current actual size to twórzRysunek and sets the returned bitmap, or null, as the
 * image source.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace GrafikaPerPixel
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
        private WriteableBitmap twórzRysunek(double width, double height)
        {
            // Before layout, ActualWidth or ActualHeight can be zero, and a size below one pixel
            // truncates to zero pixel dimensions, which cannot form a bitmap, so null clears the
            // image instead.
            if (double.IsNaN(width) || double.IsNaN(height) || width < 1 || height < 1)
                return null;
            // Fractional sizes truncate to whole pixels, and Bgr32 stores each pixel as four bytes
            // in blue, green, red order.
            WriteableBitmap writeableBitmap = new WriteableBitmap((int)width, (int)height, 0d, 0d, PixelFormats.Bgr32, null);
            // Rounds bits up to whole bytes, so 32 bits gives 4.
            int bytesPerPixel = (writeableBitmap.Format.BitsPerPixel + 7) / 8;
            int bytesPerRow = writeableBitmap.PixelWidth * bytesPerPixel;
            int byteCount = bytesPerRow * writeableBitmap.PixelHeight;

            byte[] pixels = new byte[byteCount];

            for (int x = 0; x < writeableBitmap.PixelWidth; x++)
            {
                for (int y = 0; y < writeableBitmap.PixelHeight; y++)
                {
                    // Row-major offset: for width 100, x=2 and y=1 give (2+100)*4 = 408.
                    int index = (x + y * writeableBitmap.PixelWidth) * bytesPerPixel;
                    pixels[index + 0] = 0;
                    // Maps the sine's range of -1 to 1 onto 0 to 255, so green repeats along x+y
                    // and red along x-y.
                    pixels[index + 1] = (byte)(255.0 * (Math.Sin((x + y) / 10.0) + 1) / 2.0);
                    pixels[index + 2] = (byte)(255.0 * (Math.Sin((x - y) / 10.0) + 1) / 2.0);
                    pixels[index + 3] = 255;
                }
            }

            Int32Rect int32Rect = new Int32Rect(0, 0, writeableBitmap.PixelWidth, writeableBitmap.PixelHeight);
            // The stride must equal bytesPerRow so each row of the array lands on one bitmap row.
            writeableBitmap.WritePixels(int32Rect, pixels, bytesPerRow, 0);

            return writeableBitmap;
        }
        private void updateImage()
        {
            image.Source = twórzRysunek(clientArea.ActualWidth, clientArea.ActualHeight);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            updateImage();
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            updateImage();
        }
    }
}
