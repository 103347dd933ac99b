// Stand-in for the host's library: ID ranges, deep copies and XML value helpers.
using System.Globalization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;

namespace Scada
{
    /// <summary>
    /// Provides helper methods.
    /// </summary>
    public static class ScadaUtils
    {
        /// <summary>
        /// Parses a range such as "1-5, 10" into a list of integers in the written order.
        /// </summary>
        /// <exception cref="FormatException">The text is not a valid range.</exception>
        public static List<int> ParseRange(string s, bool allowEmpty, bool allowNegative)
        {
            List<int> list = new();

            if (string.IsNullOrWhiteSpace(s))
            {
                return allowEmpty ? list : throw new FormatException("The range is empty.");
            }

            foreach (string part in s.Split(','))
            {
                string item = part.Trim();
                int dashIdx = item.IndexOf('-', 1);
                int start = ParseRangeNumber(dashIdx < 0 ? item : item.Substring(0, dashIdx), allowNegative);
                int end = dashIdx < 0 ? start : ParseRangeNumber(item.Substring(dashIdx + 1), allowNegative);

                if (start > end)
                    throw new FormatException($"Invalid range \"{item}\".");

                for (int i = start; i <= end; i++)
                {
                    list.Add(i);
                }
            }

            return list;
        }

        /// <summary>
        /// Parses a range, returning whether it succeeded.
        /// </summary>
        public static bool ParseRange(string s, bool allowEmpty, bool allowNegative, out IList<int> list)
        {
            try
            {
                list = ParseRange(s, allowEmpty, allowNegative);
                return true;
            }
            catch (FormatException)
            {
                list = null;
                return false;
            }
        }

        /// <summary>
        /// Parses one number of a range.
        /// </summary>
        private static int ParseRangeNumber(string s, bool allowNegative)
        {
            int number = int.Parse(s.Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
            return number >= 0 || allowNegative ? number : throw new FormatException("Negative numbers are not allowed.");
        }

        /// <summary>
        /// Writes the integers as a range, joining consecutive ascending ones, such as "1-5, 10".
        /// </summary>
        public static string ToRangeString(this IEnumerable<int> collection)
        {
            List<string> parts = new();
            int[] items = collection.ToArray();

            for (int i = 0; i < items.Length; i++)
            {
                int start = items[i];

                while (i + 1 < items.Length && items[i + 1] == items[i] + 1)
                {
                    i++;
                }

                parts.Add(start == items[i] ? start.ToString() : $"{start}-{items[i]}");
            }

            return string.Join(", ", parts);
        }

        /// <summary>
        /// Makes a deep copy of the serializable object.
        /// </summary>
        public static T DeepClone<T>(this T obj)
        {
            BinaryFormatter formatter = new();

            using (MemoryStream stream = new())
            {
                formatter.Serialize(stream, obj);
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }

        /// <summary>
        /// Appends a child element with the value.
        /// </summary>
        public static XmlElement AppendElem(this XmlElement parentElem, string elemName, object value)
        {
            XmlElement elem = parentElem.AppendElem(elemName);
            elem.InnerText = Convert.ToString(value, CultureInfo.InvariantCulture);
            return elem;
        }

        /// <summary>
        /// Appends an empty child element.
        /// </summary>
        public static XmlElement AppendElem(this XmlElement parentElem, string elemName)
        {
            return (XmlElement)parentElem.AppendChild(parentElem.OwnerDocument.CreateElement(elemName));
        }

        /// <summary>
        /// Sets the attribute to the value.
        /// </summary>
        public static void SetAttribute(this XmlElement xmlElem, string attrName, object value)
        {
            xmlElem.SetAttribute(attrName, Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Gets the text of the child element, or the default value if it is absent.
        /// </summary>
        public static string GetChildAsString(this XmlNode parentNode, string childName, string defaultValue)
        {
            return parentNode.SelectSingleNode(childName)?.InnerText ?? defaultValue;
        }

        /// <summary>
        /// Gets the child element as an integer, or the default value if it is absent.
        /// </summary>
        public static int GetChildAsInt(this XmlNode parentNode, string childName, int defaultValue)
        {
            string s = parentNode.GetChildAsString(childName, null);
            return s == null ? defaultValue : int.Parse(s, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets the child element as a boolean, or the default value if it is absent.
        /// </summary>
        public static bool GetChildAsBool(this XmlNode parentNode, string childName, bool defaultValue)
        {
            string s = parentNode.GetChildAsString(childName, null);
            return s == null ? defaultValue : bool.Parse(s);
        }

        /// <summary>
        /// Gets the child element as an enumeration value, or the default value if it is absent.
        /// </summary>
        public static T GetChildAsEnum<T>(this XmlNode parentNode, string childName, T defaultValue) where T : struct
        {
            string s = parentNode.GetChildAsString(childName, null);
            return s == null ? defaultValue : (T)Enum.Parse(typeof(T), s, true);
        }

        /// <summary>
        /// Gets the attribute as a string, or the default value if it is absent.
        /// </summary>
        public static string GetAttrAsString(this XmlElement xmlElem, string attrName, string defaultValue)
        {
            return xmlElem.HasAttribute(attrName) ? xmlElem.GetAttribute(attrName) : defaultValue;
        }

        /// <summary>
        /// Gets the attribute as a boolean, or the default value if it is absent.
        /// </summary>
        public static bool GetAttrAsBool(this XmlElement xmlElem, string attrName, bool defaultValue)
        {
            return xmlElem.HasAttribute(attrName) ? bool.Parse(xmlElem.GetAttribute(attrName)) : defaultValue;
        }
    }
}
