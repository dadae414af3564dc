/*
 * Describes one counted color for display. The constructor unpacks a packed ARGB integer into a
 * frozen brush, an RGB and alpha label, its share of the image as a percentage and an HSL
 * lightness value.
 */
using System;
using System.Linq;
using System.Windows.Media;

using ColorCounter.BaseClasses;

namespace ColorCounter.Models {
    public class ColorEntry {
        public SolidColorBrush Color { get; set; }
        public string RgbString { get; set; }
        public double Percent { get; set; }
        public long PixelCount { get; set; }
        public long TotalPixelCount { get; set; }
        public float Luminance { get; set; }

        public ColorEntry(int hexCode, int pixelCount, long totalPixelCount) {
            Color c = ColorFromHex(hexCode);
            Color = new SolidColorBrush(c);
            // Freezing makes the brush immutable, which lets an entry built on a worker thread, as
            // ColorCounterService does, be used by the UI thread.
            Color.Freeze();

            RgbString = string.Format("RGB: {0}, {1}, {2}  A: {3}", c.R, c.G, c.B, c.A);
            PixelCount = pixelCount;
            TotalPixelCount = totalPixelCount;
            // Example: 50 pixels out of 200 gives 25. A total of zero yields NaN or Infinity
            // rather than an exception, since the division is done in double.
            Percent = ((double)pixelCount / totalPixelCount) * 100d;

            Luminance = GetLuminanceFromColor(c);
        }

        /// <summary>
        /// Copies the brush's ARGB channels unchanged into a System.Drawing.Color.
        /// </summary>
        public System.Drawing.Color GetDrawingColor() {
            Color mediaColor = Color.Color;
            return System.Drawing.Color.FromArgb(mediaColor.A, mediaColor.R, mediaColor.G, mediaColor.B);
        }

        private Color ColorFromHex(int hex) {
            // Bits 24–31 are alpha, 16–23 red, 8–15 green and 0–7 blue, so 0x7F00FF00 gives A 127,
            // R 0, G 255, B 0. The mask keeps negative codes correct after the sign-extending
            // shift.
            return System.Windows.Media.Color.FromArgb((byte)((hex >> 24) & 0xFF), (byte)((hex >> 16) & 0xFF), (byte)((hex >> 8) & 0xFF), (byte)(hex & 0xFF));
        }

        private float GetLuminanceFromColor(Color c) {
            float r = c.R / 255.0f;
            float g = c.G / 255.0f;
            float b = c.B / 255.0f;
            float min = Math.Min(Math.Min(r, g), b);
            float max = Math.Max(Math.Max(r, g), b);

            // HSL lightness, ignoring alpha: pure red (1, 0, 0) gives (1 + 0) / 2 = 0.5.
            return (max + min) / 2.0f;
        }
    }
}
