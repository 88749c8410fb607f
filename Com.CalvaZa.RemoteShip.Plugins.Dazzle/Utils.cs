/*
 * Helpers for the plugin's forms: listing layout files in a folder, turning enum values into
 * display text, binding controls to object properties so they update on each change, and building
 * an English country-name to ISO-code map.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Com.CalvaZa.RemoteShip.Plugins.Dazzle
{
    public static class Utils
    {
        public static List<string> GetFilesList(string path)
        {
            // An empty or null path gives null rather than an empty list, so callers must check
            // for null.
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }

            var files = Directory.GetFiles(path, "*.lyt", SearchOption.TopDirectoryOnly);

            // Strips the folder prefix with a plain text replace, so a path passed with its
            // trailing separator yields bare names like "x.lyt" (mono puts a '/' after the
            // trailing backslash, which goes too).
            return files.Select(filesEntry => filesEntry.Replace(path, string.Empty).TrimStart('/')).ToList();

        }

        /// <summary>
        /// Uses the member's DescriptionAttribute text when it has one, otherwise the member name
        /// itself.
        /// </summary>
        public static string GetDescriptionEnum<T>(T currentEnum)
        {
            string retValue = string.Empty;

            var fi = currentEnum.GetType().GetField(currentEnum.ToString());

            var description = (DescriptionAttribute)Attribute.GetCustomAttribute(fi, (typeof(DescriptionAttribute)));

            if (description != null)
            {
                retValue = description.Description;
            }
            else
            {
                retValue = currentEnum.ToString();
            }

            return retValue;
        }

        public static void BindingTextBox<T>(T obj, string propertyName, TextBox textBox)
        {
            // Value types are skipped because the binding would hold a boxed copy and edits could
            // never reach the caller's value; null or empty arguments are ignored without error.
            if (obj is ValueType || obj == null || string.IsNullOrEmpty(propertyName) || textBox == null)
            {
                return;
            }

            var binding = new Binding("Text", obj, propertyName, true, DataSourceUpdateMode.OnPropertyChanged);

            textBox.DataBindings.Add(binding);
        }

        public static void BindingNumericUpDown<T>(T obj, string propertyName, NumericUpDown numericUpDown, int decPlaces)
        {
            if (obj is ValueType || obj == null || string.IsNullOrEmpty(propertyName) || numericUpDown == null)
            {
                return;
            }

            // Binds the control's Text rather than Value, with thousands separators and decPlaces
            // decimals applied to the display.
            var binding = new Binding("Text", obj, propertyName, true, DataSourceUpdateMode.OnPropertyChanged);

            numericUpDown.ThousandsSeparator = true;
            numericUpDown.DecimalPlaces = decPlaces;
            numericUpDown.DataBindings.Add(binding);
        }

        public static void BindingEnumComboBox<TE>(object obj, string propertyName, ComboBox comboBox)
        {
            if (obj is ValueType || obj == null || string.IsNullOrEmpty(propertyName) || comboBox == null)
            {
                return;
            }

            // Keys are the display texts, so two members sharing a description make ToDictionary
            // throw.
            var enumDict = Enum.GetValues(typeof(TE)).Cast<object>().ToDictionary(enumValue => GetDescriptionEnum<TE>((TE)enumValue), enumValue => (TE)enumValue);

            // A BindingSource over the dictionary yields KeyValuePair items, so Key is shown and
            // the enum value becomes SelectedValue.
            comboBox.DisplayMember = "Key";
            comboBox.ValueMember = "Value";
            comboBox.DataSource = new BindingSource(enumDict, null);

            var binding = new Binding("SelectedValue", obj, propertyName, true, DataSourceUpdateMode.OnPropertyChanged);
            comboBox.DataBindings.Add(binding);
        }

        public static void BindingEnumCheckBox<TE>(object obj, string propertyName, CheckBox checkBox)
        {
            if (obj is ValueType || obj == null || string.IsNullOrEmpty(propertyName) || checkBox == null)
            {
                return;
            }

            var binding = new Binding("Checked", obj, propertyName, true, DataSourceUpdateMode.OnPropertyChanged);

            // Turns the checkbox's bool into the matching enum value; only OnOff, YesNo and
            // TrueFalse are mapped, and for any other TE the bool is left in place.
            binding.Parse += (sender, e) =>
            {
                bool val = (bool)e.Value;

                switch (typeof(TE).Name)
                {
                    case "OnOff":
                        e.Value = val ? OnOff.ON : OnOff.OFF;
                        break;

                    case "YesNo":
                        e.Value = val ? YesNo.YES : YesNo.NO;
                        break;

                    case "TrueFalse":
                        e.Value = val ? TrueFalse.TRUE : TrueFalse.FALSE;
                        break;
                }
            };

            // Checks true for the exact texts ON, YES or TRUE, and false for any other text or
            // null.
            binding.Format += (sender, e) =>
            {
                if (e.Value == null)
                {
                    e.Value = false;
                    return;
                }
                string val = e.Value.ToString();
                e.Value = val == "ON" || val == "YES" || val == "TRUE";
            };

            checkBox.DataBindings.Add(binding);
        }

        /// <summary>
        /// Maps English region names to two-letter ISO codes, sorted by ordinal name; many cultures
        /// share a region, so only the first one seen is kept. The region is made from the culture
        /// name, as many specific cultures have no locale id of their own (LCID 4096).
        /// </summary>
        public static SortedDictionary<string, string> GetCountryDict()
        {
            CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.SpecificCultures);
            SortedDictionary<string, string> countries = new SortedDictionary<string, string>(StringComparer.Ordinal);
            foreach (var culture in cultures)
            {
                var region = new RegionInfo(culture.Name);
                if (!countries.ContainsKey(region.EnglishName))
                {
                    countries.Add(region.EnglishName, region.TwoLetterISORegionName);
                }
            }
            return countries;
        }

        /// <summary>
        /// Rebuilds the whole country map on each call and returns the first name in ordinal order
        /// whose code equals isoCode exactly; "DE" gives "Germany", while lowercase "de" or an
        /// unknown code gives an empty string.
        /// </summary>
        public static string GetCountryNameByIso(string isoCode)
        {
            if (string.IsNullOrEmpty(isoCode))
            {
                return string.Empty;
            }

            var matches = GetCountryDict().Where(c => c.Value == isoCode);

            if (matches.Count() > 0)
            {
                return matches.First().Key;
            }
            else
            {
                return string.Empty;
            }

        }
    }
}
