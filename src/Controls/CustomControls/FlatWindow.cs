/*
 * Provides a window that draws its own caption. The constructor binds the standard minimize,
 * maximize, restore and close system commands to handlers that call SystemCommands on this window.
 * Once the dispatcher reaches Loaded priority, it installs a WindowChrome that replaces the system
 * frame. The CanExecute handlers read ResizeMode on each query, so any controls bound to these
 * commands enable or disable as it changes.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Shell;

namespace ColorCounter.Controls.CustomControls {
    public class FlatWindow : Window {
        public static readonly DependencyProperty BackgroundContentProperty = DependencyProperty.Register("BackgroundContent", typeof(object), typeof(FlatWindow));

        static FlatWindow() {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(FlatWindow),
                new FrameworkPropertyMetadata(typeof(FlatWindow))
            );
        }

        public FlatWindow() {
            // Minimize stays enabled unless ResizeMode is NoResize. Maximize and restore also need
            // CanResize or CanResizeWithGrip, so CanMinimize allows only minimize. Close is bound
            // without a CanExecute check.
            CommandBindings.Add(new CommandBinding(SystemCommands.MinimizeWindowCommand, OnMinimizeWindow, CanMinimizeWindow));
            CommandBindings.Add(new CommandBinding(SystemCommands.MaximizeWindowCommand, OnMaximizeWindow, CanResizeWindow));
            CommandBindings.Add(new CommandBinding(SystemCommands.RestoreWindowCommand, OnRestoreWindow, CanResizeWindow));
            CommandBindings.Add(new CommandBinding(SystemCommands.CloseWindowCommand, OnCloseWindow));

            // Runs after construction, so it overwrites any WindowStyle or ResizeMode set in
            // markup or by a subclass constructor, leaving the window at CanResize.
            Dispatcher.BeginInvoke(new Action(() => {
                WindowChrome chrome = new WindowChrome();
                chrome.ResizeBorderThickness = new Thickness(5.0);
                // The top 40 units act as the caption and drag area, and a 5-unit band along the
                // edges resizes the window.
                chrome.CaptionHeight = 40.0;
                chrome.GlassFrameThickness = new Thickness(1.0);
                // With Aero caption buttons off, the system's own minimize, maximize and close
                // buttons are not drawn.
                chrome.UseAeroCaptionButtons = false;
                WindowChrome.SetWindowChrome(this, chrome);
                WindowStyle = WindowStyle.SingleBorderWindow;
                ResizeMode = ResizeMode.CanResize;
            }), DispatcherPriority.Loaded);
        }
        
        public object BackgroundContent {
            get { return GetValue(BackgroundContentProperty); }
            set { SetValue(BackgroundContentProperty, value); }
        }

        private void FlatWindow_Loaded(object sender, RoutedEventArgs e) {
        }

        private void CanMinimizeWindow(object sender, CanExecuteRoutedEventArgs e) {
            e.CanExecute = ResizeMode != ResizeMode.NoResize;
        }

        private void OnMinimizeWindow(object sender, ExecutedRoutedEventArgs e) {
            SystemCommands.MinimizeWindow(this);
        }

        private void CanResizeWindow(object sender, CanExecuteRoutedEventArgs e) {
            e.CanExecute = (ResizeMode == ResizeMode.CanResize || ResizeMode == ResizeMode.CanResizeWithGrip);
        }

        private void OnMaximizeWindow(object sender, ExecutedRoutedEventArgs e) {
            SystemCommands.MaximizeWindow(this);
        }

        private void OnRestoreWindow(object sender, ExecutedRoutedEventArgs e) {
            SystemCommands.RestoreWindow(this);
        }

        private void OnCloseWindow(object sender, ExecutedRoutedEventArgs e) {
            SystemCommands.CloseWindow(this);
        }

    }
}
