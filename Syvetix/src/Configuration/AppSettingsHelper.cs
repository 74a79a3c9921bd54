/*
 * Reads named settings through the IGSConfiguration indexer and converts them to typed values.
 * Each Get method delegates to its TryGet counterpart. It returns the caller's default when the
 * setting is missing or fails to parse. The numeric Gets also return the default when the parsed
 * value lies outside minValue..maxValue. The TryGet methods use the framework TryParse overloads,
 * so numbers are parsed with the current culture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syvetix.Abstractions.DependencyInjection;

namespace Syvetix.Configuration
{
    public class AppSettingsHelper : IAppSettingsHelper, ISingletonDependency
    {
        public AppSettingsHelper(IGSConfiguration configuration)
        {
            this.Configuration = configuration;
        }

        public IGSConfiguration Configuration { get; }

        public bool GetAppSettingAsBoolean(string name, bool defaultValue = false)
        {
            if (!TryGetAppSettingAsBoolean(name, out var value))
            {
                value = defaultValue;
            }

            return value;
        }

        public IReadOnlyList<string> GetAppSettingAsCsv(string name)
        {
            return GetAppSettingAsDelimitedList(name, ",", StringSplitOptions.RemoveEmptyEntries);
        }

        public decimal GetAppSettingAsDecimal(string name, decimal defaultValue = 0m, decimal minValue = Decimal.MinValue, decimal maxValue = Decimal.MaxValue)
        {
            // Example: with minValue 1 and maxValue 10, a stored "25" parses but is out of range,
            // so the default is returned. The default itself is never checked against the range.
            if (!TryGetAppSettingAsDecimal(name, out var value) || value < minValue || value > maxValue)
            {
                value = defaultValue;
            }

            return value;
        }

        public IReadOnlyList<string> GetAppSettingAsDelimitedList(string name, string delimiter, StringSplitOptions options = StringSplitOptions.RemoveEmptyEntries)
        {
            // The Try result is ignored. A missing or blank setting yields the empty read-only
            // list assigned by the Try method, not null.
            TryGetAppSettingAsDelimitedList(name, delimiter, out var list, options);
            return list;
        }

        public double GetAppSettingAsDouble(string name, double defaultValue = 0, double minValue = Double.MinValue, double maxValue = Double.MaxValue)
        {

            if (!TryGetAppSettingAsDouble(name, out var value) || value < minValue || value > maxValue)
            {
                value = defaultValue;
            }

            return value;

        }

        public TEnum GetAppSettingAsEnum<TEnum>(string name, TEnum defaultValue = default(TEnum)) where TEnum : struct
        {
            if (!TryGetAppSettingAsEnum<TEnum>(name, out var value))
            {
                value = defaultValue;
            }

            return value;
        }

        public int GetAppSettingAsInt32(string name, int defaultValue = 0, int minValue = Int32.MinValue, int maxValue = Int32.MaxValue)
        {
            if (!TryGetAppSettingAsInt32(name, out var value) || value < minValue || value > maxValue)
            {
                value = defaultValue;
            }

            return value;
        }

        public string GetAppSettingAsPath(string name, Environment.SpecialFolder defaultValue)
        {
            // The special folder is resolved to its path first. That path then goes through the
            // same environment-variable expansion as any other value.
            return GetAppSettingAsPath(name, Environment.GetFolderPath(defaultValue));
        }

        public string GetAppSettingAsPath(string name, string defaultValue = null)
        {
            var value = GetAppSettingAsString(name, defaultValue);
            // Expansion also applies to the default: "%TEMP%\logs" becomes the temp directory
            // followed by "\logs". A null value stays null.
            return value == null ? null : Environment.ExpandEnvironmentVariables(value);
        }

        public string GetAppSettingAsString(string name, string defaultValue = null)
        {
            if (!TryGetAppSettingAsString(name, out var value))
            {
                value = defaultValue;
            }

            return value;
        }

        public bool TryGetAppSettingAsBoolean(string name, out bool value)
        {
            // bool.TryParse accepts "true" or "false" in any case. Anything else, including null,
            // gives false with value false.
            return bool.TryParse(Configuration[name], out value);
        }

        public bool TryGetAppSettingAsCsv(string name, out IReadOnlyList<string> list)
        {
            return TryGetAppSettingAsDelimitedList(name, ",", out list, StringSplitOptions.RemoveEmptyEntries);
        }

        public bool TryGetAppSettingAsDecimal(string name, out decimal value)
        {
            return decimal.TryParse(Configuration[name], out value);
        }

        public bool TryGetAppSettingAsDelimitedList(string name, string delimiter, out IReadOnlyList<string> list, StringSplitOptions options = StringSplitOptions.RemoveEmptyEntries)
        {
            var settingValue = Configuration[name];
            // A whitespace-only value counts as missing; it is not split into entries.
            if (!string.IsNullOrWhiteSpace(settingValue))
            {
                // Example: "a,,b" with RemoveEmptyEntries gives "a" and "b". Entries are not
                // trimmed, so "a, b" gives "a" and " b". The string array serves directly as the
                // read-only list.
                list = settingValue.Split(new[] { delimiter }, options);
                return true;
            }
            else
            {
                list = Enumerable.Empty<string>().ToList().AsReadOnly();
                return false;
            }
        }

        public bool TryGetAppSettingAsDouble(string name, out double value)
        {
            return double.TryParse(Configuration[name], out value);
        }

        public bool TryGetAppSettingAsEnum<TEnum>(string name, out TEnum value) where TEnum : struct
        {
            // This overload is case-sensitive. It also accepts numeric strings and comma-separated
            // flag names, and a number the enum does not define still parses.
            return Enum.TryParse(Configuration[name], out value);
        }

        public bool TryGetAppSettingAsInt32(string name, out int value)
        {
            return int.TryParse(Configuration[name], out value);
        }

        public bool TryGetAppSettingAsPath(string name, out string path)
        {
            // Unlike GetAppSettingAsPath, there is no default here: a missing setting leaves path
            // null and returns false.
            if (TryGetAppSettingAsString(name, out path))
            {
                path = Environment.ExpandEnvironmentVariables(path);
                return true;
            }

            return false;
        }

        public bool TryGetAppSettingAsString(string name, out string value)
        {
            value = Configuration[name];
            // Only null counts as missing here; an empty string is found and returned with true.
            return value != null;
        }
    }
}
