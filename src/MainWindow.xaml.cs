/*
 * Lets the user pick an image file, loads it as a Bitmap and hands it to the colour counting
 * service, which reports back through its ColorCountCompleted event. The open button stays
 * disabled from the start of a count until that event arrives. The result is kept in a field so
 * the load-more button can grow the shown list in steps of 255 and update the count text.
 */
using System;
using System.Drawing;
using System.Windows;
using Microsoft.Win32;

using ColorCounter.Controls.CustomControls;
using ColorCounter.Models;
using ColorCounter.Services;

namespace ColorCounter {
    /// <summary>
    /// Opens an image, counts its colours with the service and lists them, rarest first.
    /// </summary>
    public partial class MainWindow : FlatWindow {
        private IColorCounterService colorCounterService;
        private ColorEntryList colorEntryList;

        public MainWindow() {
            InitializeComponent();

            colorCounterService = new ColorCounterService();
            // Subscribed once here, so every count started by OpenButton_Click ends in
            // OnColorCountCompleted.
            colorCounterService.ColorCountCompleted += OnColorCountCompleted;
        }

        private void OpenButton_Click(object sender, RoutedEventArgs e) {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Image files|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.tiff";
            if (dialog.ShowDialog(this) != true) {
                return;
            }

            Bitmap image;
            try {
                image = new Bitmap(dialog.FileName);
            } catch (ArgumentException) {
                FlatDialog.ShowMessage("The file is not an image that can be opened.", "Open image", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // The service reuses one worker, so only one count may run at a time.
            openButton.IsEnabled = false;
            imageLink.Content = dialog.FileName;
            imageLink.LinkURL = dialog.FileName;
            colorCounterService.CountColorsInImageAsync(image);
        }

        private void OnColorCountCompleted(object sender, ColorEntryList colorEntryList) {
            openButton.IsEnabled = true;
            // A null list is treated as a failed count; the open button is already re-enabled, so
            // another file can be tried.
            if (colorEntryList == null) {
                FlatDialog.ShowMessage("The colours of this image could not be counted.", "Count colours", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            this.colorEntryList = colorEntryList;
            colorList.ItemsSource = colorEntryList.UniqueColorEntries;
            ShowCount();
        }

        private void LoadMoreButton_Click(object sender, RoutedEventArgs e) {
            colorEntryList.LoadAdditionalColors(255);
            colorList.Items.Refresh();
            ShowCount();
        }

        private void ShowCount() {
            int shown = colorEntryList.UniqueColorEntries.Count;
            countText.Text = string.Format("Showing {0} of {1} colours", shown, colorEntryList.AllUniqueColors.Count);
            // For example, 255 shown of 300 gives "Showing 255 of 300 colours" with the button
            // enabled; once all 300 are shown it is disabled.
            loadMoreButton.IsEnabled = shown < colorEntryList.AllUniqueColors.Count;
        }
    }
}
