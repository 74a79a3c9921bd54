using System;
using System.Collections.Generic;

namespace Syvetix.Configuration {
    /// <summary>
    ///     An interface that defines the properties and methods for obtaining config file values.
    /// </summary>
    public interface IAppSettingsHelper {
        /// <summary>
        ///     Gets a boolean value by key in the current application's default configuration
        ///     (System.Configuration.ConfigurationManager.AppSettings) that represents the
        ///     application setting, the defaultValue, or false if not found.
        /// </summary>
        /// <param name="name">The key that identifies the application setting.</param>
        /// <param name="defaultValue">The default boolean value.</param>
        bool GetAppSettingAsBoolean(string name, bool defaultValue = false);

        /// <summary>
        ///     The get app setting as CSV.
        /// </summary>
        /// <param name="name">
        ///     The name.
        /// </param>
        /// <returns>
        ///     The <see cref="IReadOnlyList" />.
        /// </returns>
        IReadOnlyList<string> GetAppSettingAsCsv(string name);

        /// <summary>
        ///     Gets a decimal value by key in the current application's default configuration
        ///     (System.Configuration.ConfigurationManager.AppSettings) that represents the
        ///     application setting, the defaultValue, or 0 if not found.
        /// </summary>
        /// <param name="name">The key that identifies the application setting.</param>
        /// <param name="defaultValue">The default decimal value.</param>
        /// <param name="minValue">The minimum allowed value.</param>
        /// <param name="maxValue">The maximum allowed value.</param>
        decimal GetAppSettingAsDecimal(string name, decimal defaultValue = 0,
            decimal minValue = decimal.MinValue, decimal maxValue = decimal.MaxValue);

        /// <summary>
        ///     Gets the comma delimited values as a List object.
        /// </summary>
        /// <param name="name">
        ///     The name.
        /// </param>
        /// <param name="delimiter">
        ///     The delimiter.
        /// </param>
        /// <param name="options">
        ///     The options to split a delimited list
        /// </param>
        /// <returns>
        ///     The <see cref="List" />.
        /// </returns>
        IReadOnlyList<string> GetAppSettingAsDelimitedList(string name, string delimiter, StringSplitOptions options = StringSplitOptions.RemoveEmptyEntries);

        /// <summary>
        ///     Gets a double value by key in the current application's default configuration
        ///     (System.Configuration.ConfigurationManager.AppSettings) that represents the
        ///     application setting, the defaultValue, or 0.0 if not found.
        /// </summary>
        /// <param name="name">The key that identifies the application setting.</param>
        /// <param name="defaultValue">The default double value.</param>
        /// <param name="minValue">The minimum allowed value.</param>
        /// <param name="maxValue">The maximum allowed value.</param>
        double GetAppSettingAsDouble(string name, double defaultValue = 0,
            double minValue = double.MinValue, double maxValue = double.MaxValue);

        /// <summary>
        ///     Gets an enum value by key in the current application's default configuration
        ///     (System.Configuration.ConfigurationManager.AppSettings) that represents the
        ///     application setting, the defaultValue, or null if not found.
        /// </summary>
        /// <param name="name">
        ///     The key that identifies the application setting.
        /// </param>
        /// <param name="defaultValue">
        ///     the default enum value.
        /// </param>
        /// <typeparam name="TEnum">The type of enum to retrieve</typeparam>
        /// <returns></returns>
        TEnum GetAppSettingAsEnum<TEnum>(string name, TEnum defaultValue = default(TEnum)) where TEnum : struct;

        /// <summary>
        ///     Gets an integer value by key in the current application's default configuration
        ///     (System.Configuration.ConfigurationManager.AppSettings) that represents the
        ///     application setting, the defaultValue, or 0 if not found.
        /// </summary>
        /// <param name="name">The key that identifies the application setting.</param>
        /// <param name="defaultValue">The default integer value.</param>
        /// <param name="minValue">The minimum allowed value.</param>
        /// <param name="maxValue">The maximum allowed value.</param>
        int GetAppSettingAsInt32(string name, int defaultValue = 0, int minValue = int.MinValue, int maxValue = int.MaxValue);

        /// <summary>
        ///     The try get app setting as path.
        /// </summary>
        /// <param name="name">
        ///     The name.
        /// </param>
        /// <param name="defaultValue">
        ///     The default.
        /// </param>
        /// <returns>
        ///     The <see cref="string" />.
        /// </returns>
        string GetAppSettingAsPath(string name, Environment.SpecialFolder defaultValue);

        /// <summary>
        ///     The try get app setting as path.
        /// </summary>
        /// <param name="name">
        ///     The name.
        /// </param>
        /// <param name="defaultValue">
        ///     The default.
        /// </param>
        /// <returns>
        ///     The <see cref="string" />.
        /// </returns>
        string GetAppSettingAsPath(string name, string defaultValue = null);

        /// <summary>
        ///     Gets a string value by key in the current application's default configuration
        ///     (System.Configuration.ConfigurationManager.AppSettings) that represents the
        ///     application setting, the defaultValue, or null if not found.
        /// </summary>
        /// <param name="name">The key that identifies the application setting.</param>
        /// <param name="defaultValue">The default string value.</param>
        string GetAppSettingAsString(string name, string defaultValue = null);

        /// <summary>
        ///     Gets a boolean value by key in the current application's default configuration
        ///     (System.Configuration.ConfigurationManager.AppSettings) that represents the
        ///     application setting or false if not found.
        /// </summary>
        /// <param name="name">The key that identifies the application setting.</param>
        /// <param name="value">when the method returns, contains the parsed value</param>
        bool TryGetAppSettingAsBoolean(string name, out bool value);

        /// <summary>
        ///     The get app setting as CSV.
        /// </summary>
        /// <param name="name">
        ///     The name.
        /// </param>
        /// <param name="list"></param>
        /// <returns>
        ///     The <see cref="bool" />.
        /// </returns>
        bool TryGetAppSettingAsCsv(string name, out IReadOnlyList<string> list);

        /// <summary>
        ///     Gets a decimal value by key in the current application's default configuration
        ///     (System.Configuration.ConfigurationManager.AppSettings) that represents the
        ///     application setting or 0.0M if not found.
        /// </summary>
        /// <param name="name">The key that identifies the application setting.</param>
        /// <param name="value">when the method returns, contains the value to retrieve</param>
        bool TryGetAppSettingAsDecimal(string name, out decimal value);

        /// <summary>
        ///     Gets the comma delimited values as a List object.
        /// </summary>
        /// <param name="name">
        ///     The name.
        /// </param>
        /// <param name="delimiter">
        ///     The delimiter.
        /// </param>
        /// <param name="list"></param>
        /// <param name="options">
        ///     The options to split a delimited list
        /// </param>
        /// <returns>
        ///     The <see cref="bool" />.
        /// </returns>
        bool TryGetAppSettingAsDelimitedList(string name, string delimiter, out IReadOnlyList<string> list,
            StringSplitOptions options = StringSplitOptions.RemoveEmptyEntries);

        /// <summary>
        ///     Gets a double value by key in the current application's default configuration
        ///     (System.Configuration.ConfigurationManager.AppSettings) that represents the
        ///     application setting, the defaultValue, or 0.0 if not found.
        /// </summary>
        /// <param name="name">The key that identifies the application setting.</param>
        /// <param name="value">when the method returns, contains the value that is retrieved</param>
        bool TryGetAppSettingAsDouble(string name, out double value);

        /// <summary>
        ///     Gets an enum value by key in the current application's default configuration
        ///     (System.Configuration.ConfigurationManager.AppSettings) that represents the
        ///     application setting, the defaultValue, or null if not found.
        /// </summary>
        /// <param name="name">
        ///     The key that identifies the application setting.
        /// </param>
        /// <param name="value">
        ///     when the method value, contains the enum value
        /// </param>
        /// <typeparam name="TEnum">The type of enum to retrieve</typeparam>
        /// <returns></returns>
        bool TryGetAppSettingAsEnum<TEnum>(string name, out TEnum value) where TEnum : struct;

        /// <summary>
        ///     Gets an integer value by key in the current application's default configuration
        ///     (System.Configuration.ConfigurationManager.AppSettings) that represents the
        ///     application setting, the defaultValue, or 0 if not found.
        /// </summary>
        /// <param name="name">The key that identifies the application setting.</param>
        /// <param name="value">when the method returns, contains the value that is retrieved</param>
        bool TryGetAppSettingAsInt32(string name, out int value);

        /// <summary>
        ///     The try get app setting as path.
        /// </summary>
        /// <param name="name">
        ///     The name.
        /// </param>
        /// <param name="path">
        ///     when the method returns, contains the path that was retrieved
        /// </param>
        /// <returns>
        ///     The <see cref="bool" />.
        /// </returns>
        bool TryGetAppSettingAsPath(string name, out string path);

        /// <summary>
        ///     Gets a string value by key in the current application's default configuration
        ///     (System.Configuration.ConfigurationManager.AppSettings) that represents the
        ///     application setting or null if not found.
        /// </summary>
        /// <param name="name">The key that identifies the application setting.</param>
        /// <param name="value">when the method returns, contains the value that is retrieved</param>
        bool TryGetAppSettingAsString(string name, out string value);
    }
}
