using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Data;
using Ixritra.Shared.Resources;

namespace Ixritra.Server.Enterprise
{
    /// <summary>
    /// Converts an enum of type Type to a List<EnumValueNamePair>
    /// </summary>
    [ValueConversion(typeof(Enum), typeof(List<EnumValueNamePair>))]
    public class EnumToValueNamePairsConverter : IValueConverter
    {
        /// <summary>
        /// Converts an enum of type Type to a List<EnumValueNamePair>
        /// If parameter has comma separated integers, only enum values whose integer value matches will be converted
        /// </summary>
        /// <param name="value">The enum type to be converted</param>
        /// <param name="targetType">Unused</param>
        /// <param name="parameter">Optionaly specify which enum values to convert using their values</param>
        /// <param name="culture">Unused</param>
        /// <returns>List<EnumValueNamePair> of the converted enum</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // An empty list is returned when the value is not a Type, so the binding never
            // receives null.
            List<EnumValueNamePair> result = new List<EnumValueNamePair>();
            // This stays empty unless the whole parameter parses, and an empty list disables
            // filtering below.
            List<int> specifyValues = new List<int>();
            //Check if we need to only return specified enum values
            if (parameter is string stringParameter && !string.IsNullOrEmpty(stringParameter))
            {
                // Convert the comma separated string of integers into a list of integers
                string[] newValues = stringParameter.Split(',');
                // If the conversion fails we assume it is because the string contains something that is not an integer and thus discard the string
                if (newValues.All(x => int.TryParse(x, out _)))
                {
                    // This is reached only when every entry parsed, so the filter is never partly
                    // applied. Surrounding spaces are accepted, so "1, 3" works like "1,3".
                    specifyValues.AddRange(newValues.Select(int.Parse));
                }
            }
            //Check to make sure the object passed is of type Type.
            if (value is Type eType)
            {
                Array values = eType.GetEnumValues();
                // An empty filter means every value is kept, and repeated numbers in the filter
                // change nothing. For example, "1,3" keeps the values 1 and 3, while "1,x" keeps
                // them all. Entries keep the order that GetEnumValues returns.
                result.AddRange(values.Cast<Enum>().Where(o => !specifyValues.Any() || specifyValues.Any(x => x == System.Convert.ToInt32(o))).Select(o => new EnumValueNamePair { Value = o, Name = o.GetDisplayName() }));
            }
            return result;
        }

        /// <summary>
        /// Does nothing
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Conversion runs one way only, so the selection is never turned back into a type.
            return string.Empty;
        }
    }

    /// <summary>
    /// Used to store a key value pair.
    /// The name/value pair is used for enums.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class EnumValueNamePair
    {
        /// <summary>
        /// User readable name/description of an enum value
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Enum value
        /// </summary>
        public Enum Value { get; set; }
    }
}
