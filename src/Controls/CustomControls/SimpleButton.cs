/*
 * Declares styling properties for a button: brushes for its hover, pressed and disabled states for
 * background, border and foreground, plus a corner radius. The class has no logic of its own
 * beyond storing these values. The style looked up under this type's key decides how, and whether,
 * they are drawn.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ColorCounter.Controls.CustomControls {
    public class SimpleButton : Button {
        /// <summary>
        /// One shared transparent brush is the default for all nine brush properties, so any state
        /// left unset paints that part transparent.
        /// </summary>
        private static SolidColorBrush ClearBrush = new SolidColorBrush(Colors.Transparent);

        /// <summary>
        /// All brush properties are typed SolidColorBrush rather than Brush, so assigning a
        /// gradient or image brush fails. FrameworkPropertyMetadataOptions.None sets no layout or
        /// render invalidation flags on change.
        /// </summary>
        public static readonly DependencyProperty BackgroundHoverProperty = DependencyProperty.Register("BackgroundHover", typeof(SolidColorBrush), typeof(SimpleButton), new FrameworkPropertyMetadata(ClearBrush, FrameworkPropertyMetadataOptions.None));
        public static readonly DependencyProperty BackgroundPressedProperty = DependencyProperty.Register("BackgroundPressed", typeof(SolidColorBrush), typeof(SimpleButton), new FrameworkPropertyMetadata(ClearBrush, FrameworkPropertyMetadataOptions.None));
        public static readonly DependencyProperty BackgroundDisabledProperty = DependencyProperty.Register("BackgroundDisabled", typeof(SolidColorBrush), typeof(SimpleButton), new FrameworkPropertyMetadata(ClearBrush, FrameworkPropertyMetadataOptions.None));
        public static readonly DependencyProperty BorderBrushHoverProperty = DependencyProperty.Register("BorderBrushHover", typeof(SolidColorBrush), typeof(SimpleButton), new FrameworkPropertyMetadata(ClearBrush, FrameworkPropertyMetadataOptions.None));
        public static readonly DependencyProperty BorderBrushPressedProperty = DependencyProperty.Register("BorderBrushPressed", typeof(SolidColorBrush), typeof(SimpleButton), new FrameworkPropertyMetadata(ClearBrush, FrameworkPropertyMetadataOptions.None));
        public static readonly DependencyProperty BorderBrushDisabledProperty = DependencyProperty.Register("BorderBrushDisabled", typeof(SolidColorBrush), typeof(SimpleButton), new FrameworkPropertyMetadata(ClearBrush, FrameworkPropertyMetadataOptions.None));
        public static readonly DependencyProperty ForegroundHoverProperty = DependencyProperty.Register("ForegroundHover", typeof(SolidColorBrush), typeof(SimpleButton), new FrameworkPropertyMetadata(ClearBrush, FrameworkPropertyMetadataOptions.None));
        public static readonly DependencyProperty ForegroundPressedProperty = DependencyProperty.Register("ForegroundPressed", typeof(SolidColorBrush), typeof(SimpleButton), new FrameworkPropertyMetadata(ClearBrush, FrameworkPropertyMetadataOptions.None));
        public static readonly DependencyProperty ForegroundDisabledProperty = DependencyProperty.Register("ForegroundDisabled", typeof(SolidColorBrush), typeof(SimpleButton), new FrameworkPropertyMetadata(ClearBrush, FrameworkPropertyMetadataOptions.None));
        /// <summary>
        /// Defaults to a uniform radius of 1 on every corner.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(SimpleButton), new FrameworkPropertyMetadata(new CornerRadius(1), FrameworkPropertyMetadataOptions.None));

        /// <summary>
        /// Overriding the default style key makes WPF look for a theme style keyed to SimpleButton
        /// instead of reusing Button's.
        /// </summary>
        static SimpleButton() {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SimpleButton),
                new FrameworkPropertyMetadata(typeof(SimpleButton))
            );
        }

        /// <summary>
        /// Background brushes for the hover, pressed and disabled states; null may be assigned and
        /// is returned as is.
        /// </summary>
        public SolidColorBrush BackgroundHover {
            get { return (SolidColorBrush)GetValue(BackgroundHoverProperty); }
            set { SetValue(BackgroundHoverProperty, value); }
        }

        public SolidColorBrush BackgroundPressed {
            get { return (SolidColorBrush)GetValue(BackgroundPressedProperty); }
            set { SetValue(BackgroundPressedProperty, value); }
        }

        public SolidColorBrush BackgroundDisabled {
            get { return (SolidColorBrush)GetValue(BackgroundDisabledProperty); }
            set { SetValue(BackgroundDisabledProperty, value); }
        }

        /// <summary>
        /// Border brushes for the same three states, kept separate from the inherited BorderBrush,
        /// which holds its own value.
        /// </summary>
        public SolidColorBrush BorderBrushHover {
            get { return (SolidColorBrush)GetValue(BorderBrushHoverProperty); }
            set { SetValue(BorderBrushHoverProperty, value); }
        }

        public SolidColorBrush BorderBrushPressed {
            get { return (SolidColorBrush)GetValue(BorderBrushPressedProperty); }
            set { SetValue(BorderBrushPressedProperty, value); }
        }

        public SolidColorBrush BorderBrushDisabled {
            get { return (SolidColorBrush)GetValue(BorderBrushDisabledProperty); }
            set { SetValue(BorderBrushDisabledProperty, value); }
        }

        /// <summary>
        /// Foreground brushes for the same three states; with the transparent default, an unset
        /// state's foreground is transparent.
        /// </summary>
        public SolidColorBrush ForegroundHover {
            get { return (SolidColorBrush)GetValue(ForegroundHoverProperty); }
            set { SetValue(ForegroundHoverProperty, value); }
        }

        public SolidColorBrush ForegroundPressed {
            get { return (SolidColorBrush)GetValue(ForegroundPressedProperty); }
            set { SetValue(ForegroundPressedProperty, value); }
        }

        public SolidColorBrush ForegroundDisabled {
            get { return (SolidColorBrush)GetValue(ForegroundDisabledProperty); }
            set { SetValue(ForegroundDisabledProperty, value); }
        }

        /// <summary>
        /// CornerRadius is a struct, so this getter never returns null.
        /// </summary>
        public CornerRadius CornerRadius {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }
    }
}
