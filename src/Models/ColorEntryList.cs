/*
 * Turns a map of color to pixel count into ColorEntry items, least-used colors first, and loads
 * them in pages. The constructor adds up to 255 entries, and LoadAdditionalColors appends further
 * runs. Both walk the same sorted query and share the idx counter that marks where the next entry
 * starts.
 */
using System.Collections.Generic;
using System.Linq;

using ColorCounter.BaseClasses;

namespace ColorCounter.Models {
    public class ColorEntryList : NotifyPropertyBase {
        private long totalPixelCount;
        private IEnumerable<KeyValuePair<int, int>> sortedDict;

        public Dictionary<int, int> AllUniqueColors { get; set; }
        public List<ColorEntry> UniqueColorEntries { get; set; }

        /// <summary>
        /// 1-based position of the next color to load. After n entries are loaded it is n + 1, so
        /// Skip(idx - 1) resumes just past them.
        /// </summary>
        private int idx = 1;

        public ColorEntryList(Dictionary<int, int> allUniqueColors, int imageWidth, int imageHeight) {
            AllUniqueColors = allUniqueColors;

            UniqueColorEntries = new List<ColorEntry>();
            // Each entry's Percent is its count divided by this width × height total.
            totalPixelCount = imageWidth * imageHeight;

            // A deferred LINQ query, so each enumeration sorts AllUniqueColors again, ascending by
            // pixel count, with ties kept in dictionary order.
            sortedDict = (from x in allUniqueColors
                          orderby x.Value
                          select x);

            foreach (KeyValuePair<int, int> kvp in sortedDict) {
                UniqueColorEntries.Add(new ColorEntry(kvp.Key, kvp.Value, totalPixelCount));
                // Stops after the 255th entry, leaving idx at 256. With fewer colors the loop ends
                // early and idx is the count plus 1, e.g. 11 for 10 colors.
                if (idx++ == 255) {
                    break;
                }
            }
        }

        public void LoadAdditionalColors(int amount) {
            if (sortedDict == null) {
                sortedDict = (from x in AllUniqueColors
                              orderby x.Value
                              select x);
            }
            // Adds amount entries; with idx 256 and amount 100 it adds entries 256 through 355.
            int colorsToLoad = idx + amount - 1;
            // When idx is past the last color, Skip yields nothing and no entries are added. An
            // amount of zero or less makes colorsToLoad smaller than idx, so the break is never
            // reached and every remaining color is added.
            foreach (KeyValuePair<int, int> kvp in sortedDict.Skip(idx - 1)) {
                UniqueColorEntries.Add(new ColorEntry(kvp.Key, kvp.Value, totalPixelCount));
                if (idx++ == colorsToLoad) {
                    break;
                }
            }

        }
    }
}
