/*
 * Provides a styled modal message box. ShowMessage builds a dialog whose content is a wrapping
 * TextBlock, asks GenerateButtons for the button set, shows the dialog modally and returns
 * FlatDialogResult. Each generated button runs the shared CloseCommand with its own
 * MessageBoxResult as parameter, which records that result and closes the window, so CloseCommand
 * must exist before buttons are created. The buttons are exposed only through the read-only
 * FlatDialogButtons property; no code here places them in the visual tree.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

using ColorCounter.BaseClasses;

namespace ColorCounter.Controls.CustomControls {
    public class FlatDialog : Window {
        public static readonly DependencyProperty BackgroundContentProperty = DependencyProperty.Register("BackgroundContent", typeof(object), typeof(FlatDialog));
        /// <summary>
        /// Writes go through this key, and the CLR setter below is protected, so bindings and
        /// ordinary callers can only read the button list.
        /// </summary>
        public static readonly DependencyPropertyKey FlatDialogButtonsPropertyKey = DependencyProperty.RegisterReadOnly("FlatDialogButtons", typeof(IEnumerable<Button>), typeof(FlatDialog), new PropertyMetadata());
        public static readonly DependencyProperty FlatDialogButtonsProperty = FlatDialogButtonsPropertyKey.DependencyProperty;

        /// <summary>
        /// Starts as None and changes only when CloseCommand receives a MessageBoxResult, so
        /// closing the window any other way leaves it at None.
        /// </summary>
        public MessageBoxResult FlatDialogResult { get; private set; }
        public ICommand CloseCommand { get; private set; }

        static FlatDialog() {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(FlatDialog),
                new FrameworkPropertyMetadata(typeof(FlatDialog))
            );
        }

        public FlatDialog() {
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            FlatDialogResult = MessageBoxResult.None;

            // A parameter that is not a MessageBoxResult still closes the dialog but leaves the
            // result as it was.
            CloseCommand = new RelayCommand(o => {
                if (o is MessageBoxResult) {
                    FlatDialogResult = (MessageBoxResult)o;
                }
                Close();
            });

            // Skipped when this dialog is itself the main window, because a window cannot own
            // itself. With an owner set, CenterOwner centers the dialog over the main window.
            if (Application.Current != null && Application.Current.MainWindow != this) {
                Owner = Application.Current.MainWindow;
            }

            // Queued at Loaded priority, so it runs after the constructor returns and after
            // ShowMessage has set the content and buttons. It then forces a fresh measure with
            // them in place.
            Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new Action(() => {
                InvalidateMeasure();
            }));
        }

        public object BackgroundContent {
            get { return GetValue(BackgroundContentProperty); }
            set { SetValue(BackgroundContentProperty, value); }
        }

        public IEnumerable<Button> FlatDialogButtons {
            get { return (IEnumerable<Button>)GetValue(FlatDialogButtonsProperty); }
            protected set { SetValue(FlatDialogButtonsPropertyKey, value); }
        }

        private void GenerateButtons(MessageBoxButton buttons, MessageBoxResult defaultResult) {
            List<Button> btns = new List<Button>();

            // Example: YesNoCancel with defaultResult No gives Yes (not default), No (default) and
            // Cancel (the Escape button). Any defaultResult other than No or Cancel, including
            // None, makes OK or Yes the default.
            bool isDefaultNo = defaultResult == MessageBoxResult.No;
            bool isDefaultCancel = defaultResult == MessageBoxResult.Cancel;

            if (buttons == MessageBoxButton.OK || buttons == MessageBoxButton.OKCancel) {
                btns.Add(CreateDialogButton("OK", !isDefaultCancel, false, MessageBoxResult.OK));
            } else {
                btns.Add(CreateDialogButton("Yes", !isDefaultNo && !isDefaultCancel, false, MessageBoxResult.Yes));
                // No answers Escape only in YesNo, where there is no Cancel button.
                btns.Add(CreateDialogButton("No", isDefaultNo, buttons == MessageBoxButton.YesNo, MessageBoxResult.No));
            }
            if (buttons == MessageBoxButton.OKCancel || buttons == MessageBoxButton.YesNoCancel) {
                // When present, Cancel is the only cancel button and answers Escape.
                btns.Add(CreateDialogButton("Cancel", isDefaultCancel, true, MessageBoxResult.Cancel));
            }

            // Assigned once, after the list is complete, so the property changes a single time.
            FlatDialogButtons = btns;
        }

        private Button CreateDialogButton(string content, bool isDefault, bool isCancel, MessageBoxResult result) {
            return new Button {
                Content = content,
                Command = CloseCommand,
                CommandParameter = result,
                IsDefault = isDefault,
                IsCancel = isCancel,
                MinHeight = 21.0,
                MinWidth = 65.0,
                Margin = new Thickness(4.0, 0.0, 0.0, 0.0),
            };
        }

        /// <summary>
        /// Blocks until the dialog closes and returns None if it closed without a button. The
        /// 640×480 maximum makes long messages wrap instead of stretching the window.
        /// </summary>
        public static MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton buttons = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.None, MessageBoxResult defaultResult = MessageBoxResult.None) {
            FlatDialog fd = new FlatDialog() {
                Title = caption,
                Content = new TextBlock {
                    Text = message,
                    TextWrapping = TextWrapping.Wrap,
                },
                MinHeight = 0.0,
                MinWidth = 0.0,
                MaxHeight = 480.0,
                MaxWidth = 640.0,
            };
            fd.GenerateButtons(buttons, defaultResult);
            fd.ShowDialog();
            return fd.FlatDialogResult;
        }
    }
}
