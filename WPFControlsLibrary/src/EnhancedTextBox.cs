/*
 * Adds four dependency properties to a TextBox for its control template to bind to: a watermark
 * string, and the content, command and tooltip of an inline button. The class holds no logic, so
 * showing the watermark and running the button's command can only come from that template.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WPFControlsLibrary
{
    /// <summary>
    /// A TextBox that shows a watermark while empty and an inline button (e.g. clear search).
    /// Its template is the EnhancedTextBox style of ResourceStyles_Dark.xaml.
    /// </summary>
    public class EnhancedTextBox : TextBox
    {
        /// <summary>
        /// The default is an empty string rather than null, so the template gets text even when no
        /// watermark is set.
        /// </summary>
        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.Register(
            nameof(Watermark), typeof(string), typeof(EnhancedTextBox), new PropertyMetadata(string.Empty));

        /// <summary>
        /// This and the next two registrations pass no metadata, so ButtonContent, ButtonCommand
        /// and ButtonToolTip stay null until set.
        /// </summary>
        public static readonly DependencyProperty ButtonContentProperty = DependencyProperty.Register(
            nameof(ButtonContent), typeof(object), typeof(EnhancedTextBox));

        public static readonly DependencyProperty ButtonCommandProperty = DependencyProperty.Register(
            nameof(ButtonCommand), typeof(ICommand), typeof(EnhancedTextBox));

        public static readonly DependencyProperty ButtonToolTipProperty = DependencyProperty.Register(
            nameof(ButtonToolTip), typeof(object), typeof(EnhancedTextBox));

        public string Watermark
        {
            get => (string)GetValue(WatermarkProperty);
            set => SetValue(WatermarkProperty, value);
        }

        public object ButtonContent
        {
            get => GetValue(ButtonContentProperty);
            set => SetValue(ButtonContentProperty, value);
        }

        public ICommand ButtonCommand
        {
            get => (ICommand)GetValue(ButtonCommandProperty);
            set => SetValue(ButtonCommandProperty, value);
        }

        public object ButtonToolTip
        {
            get => GetValue(ButtonToolTipProperty);
            set => SetValue(ButtonToolTipProperty, value);
        }
    }
}
