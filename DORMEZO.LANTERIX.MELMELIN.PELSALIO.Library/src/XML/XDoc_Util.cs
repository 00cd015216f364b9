using System;
using System.Collections.Generic;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML
{
    /// <summary>
    /// Small helpers for XML names, paths and xs:boolean values.
    /// </summary>
    public static class XDoc_Util
    {
        /// <summary>
        /// The forms of true: the MRT tables' Y, and the lexical forms of xs:boolean true.
        /// </summary>
        public static readonly List<string> BooleanValuesTrue = new List<string> { "Y", "true", "1" };

        /// <summary>
        /// Every form of a boolean: the MRT tables' Y and N, and every lexical form of xs:boolean.
        /// </summary>
        public static readonly List<string> BooleanValues = new List<string> { "Y", "N", "true", "false", "1", "0" };

        /// <summary>
        /// True when both values are true, or both are not.
        /// </summary>
        public static bool BooleanValuesEqual(this string value, string compareTo)
        {
            return BooleanValuesTrue.Contains(value) == BooleanValuesTrue.Contains(compareTo);
        }

        /// <summary>
        /// The path without its first step: "/root/a/b" gives "/a/b"; a path of one step gives "".
        /// </summary>
        public static string GetPathWithoutRoot(this string path)
        {
            var trimmed = (path ?? string.Empty).TrimStart('/');
            var index = trimmed.IndexOf('/');
            return index < 0 ? string.Empty : trimmed.Substring(index);
        }

        /// <summary>
        /// The steps of a path split at '/', with empty steps dropped when removeEmpty is set.
        /// </summary>
        public static List<string> SplitXmlPath(this string path, bool removeEmpty = true)
        {
            return (path ?? string.Empty).Split(new[] { '/' }, removeEmpty ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None).ToList();
        }

        /// <summary>
        /// The expanded name "{namespace}local" that XName reads; the bare local name without a
        /// namespace.
        /// </summary>
        public static string FormatNamespaceAndName(string xmlNamespace, string localName)
        {
            return string.IsNullOrEmpty(xmlNamespace) ? localName : "{" + xmlNamespace + "}" + localName;
        }

        /// <summary>
        /// True when both paths have at least level steps and their first level steps are equal.
        /// </summary>
        public static bool PathsAreEqualToGivenLevel(string firstPath, string secondPath, int level)
        {
            var first = (firstPath ?? string.Empty).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            var second = (secondPath ?? string.Empty).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            return first.Length >= level && second.Length >= level && first.Take(level).SequenceEqual(second.Take(level));
        }
    }
}
