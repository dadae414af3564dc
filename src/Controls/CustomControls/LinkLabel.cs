/*
 * Turns a button into a hyperlink. After the normal click handling raises Click and runs any
 * Command, OnClick opens LinkURL with Process.Start.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace ColorCounter.Controls.CustomControls {
    public class LinkLabel : Button {
        public static readonly DependencyProperty LinkURLProperty = DependencyProperty.Register("LinkURL", typeof(string), typeof(LinkLabel), new UIPropertyMetadata(null));

        static LinkLabel() {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(LinkLabel),
                new FrameworkPropertyMetadata(typeof(LinkLabel))
            );
        }

        public string LinkURL {
            get {
                return (string)GetValue(LinkURLProperty);
            }
            set {
                SetValue(LinkURLProperty, value);
            }
        }

        protected override void OnClick() {
            base.OnClick();

            // Launch the specified URL in the user's default browser.
            Uri uri;
            // Only absolute URIs are opened; null, relative or malformed values make the click do
            // nothing. If the first launch throws Win32Exception, it retries by starting
            // IExplore.exe with the same address, and a failure there is not caught.
            if (Uri.TryCreate(LinkURL, UriKind.Absolute, out uri)) {
                try {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(uri.AbsoluteUri));
                } catch (System.ComponentModel.Win32Exception) {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("IExplore.exe", uri.AbsoluteUri));
                }
            }
        }
    }
}
