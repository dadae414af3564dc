using System.Drawing;

using ColorCounter.Models;

namespace ColorCounter.Services {
    public delegate void ColorCountedEventHandler(object sender, ColorEntryList colorEntryList);

    /// <summary>
    /// Counts an image's colours in the background and raises ColorCountCompleted with the list.
    /// </summary>
    public interface IColorCounterService {
        event ColorCountedEventHandler ColorCountCompleted;

        void CountColorsInImageAsync(Bitmap image);
    }
}
