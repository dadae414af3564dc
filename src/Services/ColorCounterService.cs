using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;

using ColorCounter.BaseClasses;
using ColorCounter.Models;

namespace ColorCounter.Services {
    /// <summary>
    /// Counts colours on a background thread; only one count may run at a time because the worker
    /// is reused.
    /// </summary>
    class ColorCounterService : IColorCounterService {
        private BackgroundWorker worker;

        public event ColorCountedEventHandler ColorCountCompleted;

        public ColorCounterService() {
            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(CountColorsInImage);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnColorCountCompleted);
        }

        public void CountColorsInImageAsync(Bitmap image) {
            worker.RunWorkerAsync(image);
        }

        private void OnColorCountCompleted(object sender, RunWorkerCompletedEventArgs e) {
            ColorCountedEventHandler handler = ColorCountCompleted;
            if (handler != null) {
                // Raised on the thread that started the worker; the result is null if counting
                // threw.
                handler(this, e.Error == null ? e.Result as ColorEntryList : null);
            }
        }

        private unsafe void CountColorsInImage(object sender, DoWorkEventArgs e) {
            Bitmap currentImage = e.Argument as Bitmap;
            Stopwatch sw = Stopwatch.StartNew();

            // lock the bitmap so we can do some direct memory mapping
            Rectangle bounds = new Rectangle(0, 0, currentImage.Width, currentImage.Height);
            // Requesting 32bpp ARGB makes each pixel one int, whatever the source format.
            BitmapData bmpData = currentImage.LockBits(bounds, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

            Dictionary<int, int> dict = new Dictionary<int, int>();

            // get the number of total pixels
            long totalPixels = currentImage.Width * currentImage.Height;

            // we know this is going to be a 32-bit signed integer, point to the right location in unmanaged memory
            int* scan0 = (int*)bmpData.Scan0.ToPointer();
            int x;

            // iterate through all of the pixels and count how often each color is used
            for (x = 0; x < totalPixels; ++x) {

                // since the image is locked in memory, we can just use the pointer
                if (dict.ContainsKey(scan0[x])) {
                    dict[scan0[x]] += 1;
                } else {
                    dict[scan0[x]] = 1;
                }
            }

            currentImage.UnlockBits(bmpData);

            sw.Stop();

            // Keys are packed ARGB values, with alpha in the top byte.
            e.Result = new ColorEntryList(dict, currentImage.Width, currentImage.Height);
        }

    }
}
