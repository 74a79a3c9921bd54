/*
 * Four one-way WPF value converters that turn a group of the location list, or its name (one of
 * the VisibilityStatus constants of PackageLocationWrapper), into what its header shows. They give
 * whether the header is visible, its colour, its caption, and whether the
 * current-employee-locations switch appears. Each ConvertBack throws NotSupportedException, so
 * these converters only serve bindings that never write a value back to the source.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using WPFControlsLibrary.Models;

namespace WPFControlsLibrary
{
    /// <summary>
    /// Shows a group of the location list only while it holds items.
    /// </summary>
    public class GroupHeaderVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that isn't a CollectionViewGroup, null included, also gives Collapsed, so an
            // empty group (ItemCount 0) hides its header.
            return value is CollectionViewGroup group && group.ItemCount > 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Group name (a VisibilityStatus) to the colour the location rows of that status use.
    /// </summary>
    public class VisibilityGroupToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // value as string gives null for a non-string value, which matches no case and falls
            // to default.
            switch (value as string)
            {
                case PackageLocationWrapper.OnService:
                    return Brushes.Green;
                case PackageLocationWrapper.Preparation:
                    return Brushes.Magenta;
                case PackageLocationWrapper.Recommendations:
                    return Brushes.SkyBlue;
                case PackageLocationWrapper.PendingRecommendationsStatus:
                    return Brushes.Yellow;
                default:
                    // Any unknown group name gets no colour rather than an error.
                    return Brushes.Transparent;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Group name (a VisibilityStatus) to the caption the filter combo gives it.
    /// </summary>
    public class VisibilityGroupFriendlyTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value as string)
            {
                case PackageLocationWrapper.OnService:
                    return "On Service";
                case PackageLocationWrapper.Preparation:
                    return "Being Prepared";
                case PackageLocationWrapper.Recommendations:
                    return "Recommendations Available";
                case PackageLocationWrapper.PendingRecommendationsStatus:
                    return "Pending Recommendations";
                default:
                    // An unknown name passes through unchanged, so the caption shows the raw group
                    // name and null stays null.
                    return value;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Shows the current-employee-locations switch only in the On Service group.
    /// </summary>
    public class VisibilityCurrentOnlyInGroupVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The null-conditional chain makes a non-group value, or a group whose Name isn't a
            // string, compare null with OnService and give Collapsed.
            return (value as CollectionViewGroup)?.Name as string == PackageLocationWrapper.OnService ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
