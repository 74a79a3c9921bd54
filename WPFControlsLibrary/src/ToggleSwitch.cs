/*
 * A templated Control that keeps its on/off state in the IsOn dependency property and flips it
 * each time the left mouse button is released over it. The other properties only carry the content
 * and templates for the two states and a corner radius for the template to show.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WPFControlsLibrary
{
    /// <summary>
    /// An on/off switch; a click flips IsOn. Its template is the ToggleSwitch style of
    /// ResourceStyles_Dark.xaml.
    /// </summary>
    public class ToggleSwitch : Control
    {
        /// <summary>
        /// BindsTwoWayByDefault makes a plain binding on IsOn write back, so a click reaches the
        /// bound source property without Mode=TwoWay. The switch starts off (false).
        /// </summary>
        public static readonly DependencyProperty IsOnProperty = DependencyProperty.Register(
            nameof(IsOn), typeof(bool), typeof(ToggleSwitch),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty OnContentProperty = DependencyProperty.Register(
            nameof(OnContent), typeof(object), typeof(ToggleSwitch));

        public static readonly DependencyProperty OffContentProperty = DependencyProperty.Register(
            nameof(OffContent), typeof(object), typeof(ToggleSwitch));

        public static readonly DependencyProperty OnContentTemplateProperty = DependencyProperty.Register(
            nameof(OnContentTemplate), typeof(DataTemplate), typeof(ToggleSwitch));

        public static readonly DependencyProperty OffContentTemplateProperty = DependencyProperty.Register(
            nameof(OffContentTemplate), typeof(DataTemplate), typeof(ToggleSwitch));

        /// <summary>
        /// No metadata is given, so CornerRadius holds the struct's default, every corner 0, until
        /// it is set.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register(
            nameof(CornerRadius), typeof(CornerRadius), typeof(ToggleSwitch));

        public bool IsOn
        {
            get => (bool)GetValue(IsOnProperty);
            set => SetValue(IsOnProperty, value);
        }

        public object OnContent
        {
            get => GetValue(OnContentProperty);
            set => SetValue(OnContentProperty, value);
        }

        public object OffContent
        {
            get => GetValue(OffContentProperty);
            set => SetValue(OffContentProperty, value);
        }

        public DataTemplate OnContentTemplate
        {
            get => (DataTemplate)GetValue(OnContentTemplateProperty);
            set => SetValue(OnContentTemplateProperty, value);
        }

        public DataTemplate OffContentTemplate
        {
            get => (DataTemplate)GetValue(OffContentTemplateProperty);
            set => SetValue(OffContentTemplateProperty, value);
        }

        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        /// <summary>
        /// Lets the base class handle the release first, then toggles. Setting Handled stops the
        /// routed event from bubbling to parent elements, so an enclosing element doesn't also
        /// react to the click.
        /// </summary>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            IsOn = !IsOn;
            e.Handled = true;
        }
    }
}
