using System;
using System.Collections.Generic;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats {

    public static class StringParser {

        /// <summary>
        /// Add newlines to the message as specified based on the count, then append the result to the StringBuilder.
        /// </summary>
        /// <param name="sb">StringBuilder to add newlines to.</param>
        /// <param name="message">Text to add newlines to.  Can be <see langword="empty"/>.</param>
        /// <param name="prepend">Boolean to determine whether or not to add the lines to the start of the message.</param>
        /// <param name="append">Boolean to determine whether or not to add the lines to the end of the message.</param>
        /// <param name="count">The number of new lines to add.  To overrule, set out count to zero.  Defaulted to one.</param>
        /// <param name="skipIfEmpty">Skip the string if the message is either <see langword="null"/> or <see langword="empty"/>.  Defaulted to true.</param>
        public static void AddNewLines(this System.Text.StringBuilder sb, string message, bool prepend = true, bool append = true, uint count = 1, bool skipIfEmpty = true) {
            // A null or empty message still gets newlines when skipIfEmpty is false.
            if (string.IsNullOrEmpty(message) && skipIfEmpty) { return; }
            System.Text.StringBuilder newLine = new System.Text.StringBuilder(message);
            // With count zero the message is appended unchanged.
            for (int i = 0; i < count; i++) {
                // Every pass inserts at index zero, so all the prepended newlines end up before
                // the message.
                if (prepend) { newLine.Insert(0, System.Environment.NewLine); }
                if (append) { newLine.AppendLine(); }
            }//end for
            sb.Append(newLine);
        }//end AddNewLines


        /// <summary>
        /// Append a double-newline to the string passed in.  Does not modify the original string, and does not check if there is a newline because multiple newlines are acceptable for appending.  Use <see cref="AddNewLines(System.Text.StringBuilder, string, bool, bool, uint, bool)"/> if you want more granular control.
        /// </summary>
        /// <param name="sb">StringBuilder to add newlines to.</param>
        /// <param name="message">Text to add newlines to.  Can be <see langword="empty"/>.</param>
        public static void AppendDoubleNewLine(this System.Text.StringBuilder sb, string message) {
            AddNewLines(sb, message, false, true, 2, true);
        }//end AppendDoubleNewLine


        /// <summary>
        /// Add a newline only if the string doesn't already end with one.
        /// </summary>
        /// <param name="sb">String to check and append/prepend.</param>
        public static void AppendLineNoDuplicate(this System.Text.StringBuilder sb) {
            // ToString copies the whole builder on every call, so the cost grows with its length.
            // An empty builder does not end with a newline, so it gets one.
            if (!sb.ToString().EndsWith(System.Environment.NewLine)) {
                sb.AppendLine();
            }//end if - something else already added
        }//end AppendLineNoDuplicate


        /// <summary>
        /// Append the text followed by a newline, but *only* if the text isn't empty.
        /// </summary>
        /// <param name="sb">String to check and append/prepend.</param>
        /// <param name="toAppend">String to append.</param>
        public static void AppendLineUnlessEmpty(this System.Text.StringBuilder sb, string toAppend) {
            if (string.IsNullOrEmpty(toAppend)) { return; }
            sb.AppendLine(toAppend);
        }//end AppendLineUnlessEmpty


        /// <summary>
        /// Append a line as appropriate
        /// </summary>
        public static void AppendLinesNoDuplicate(this System.Text.StringBuilder sb, string message, bool before = true, bool after = true) {
            if (before) {
                // Only the leading newline is deduplicated; the trailing one below is always added
                // when after is true.
                AppendLineNoDuplicate(sb);
            }

            sb.Append(message);

            if (after) {
                sb.AppendLine();
            }
        }//end AppendLinesNoDuplicate


        /// <summary>
        /// Prepend a double-newline to the message and append the result, unless the message is empty.
        /// </summary>
        /// <param name="sb">String to check and append/prepend.</param>
        /// <param name="message">Text to add newlines to.  Can be <see langword="empty"/>.</param>

        public static void PrependDoubleNewLine(this System.Text.StringBuilder sb, string message) {
            AddNewLines(sb, message, true, false, 2, true);
        }//end PrependDoubleNewLine


        /// <summary>
        /// Removes the first occurrence of a given string from a source string. If the substring does not exist, the source string is returned unchanged.
        /// </summary>
        /// <param name="sourceString">The original string.</param>
        /// <param name="removeString">The substring to remove.</param>
        public static string RemoveFirstOccurrence(this string sourceString, string removeString) {
            // Ordinal comparison matches exact characters with no culture rules. Null for either
            // argument makes this throw.
            int index = sourceString.IndexOf(removeString, StringComparison.Ordinal);
            // An empty removeString matches at index zero, and removing zero characters returns
            // the source unchanged.
            if (index < 0) { return sourceString; }//end if - no match found, return original string
            // After a match at index, the rest of the string is never shorter than removeString,
            // so this is always removeString.Length.
            int lengthToRemove = Math.Min(removeString.Length, sourceString.Substring(index).Length);
            return sourceString.Remove(index, lengthToRemove);
        }//end RemoveFirstOccurrence


        /// <summary>
        /// Function to split a string into a <see cref="List{T}"/>.
        /// </summary>
        /// <param name="stringToSplit">The <see cref="string"/> to be split.</param>
        /// <param name="returnStrings">The out <see cref="List{T}"/> containing the split <see cref="string"/>.</param>
        /// <param name="separator">The <see cref="char"/> to split on.</param>
        /// <param name="trim">If <see langword="true"/>, will trim each item of the return list.  Defaulted to true.</param>
        /// <returns>True on success, false on failure.  Will fail if no lines are returned.</returns>
        public static bool TrySplitString(this string stringToSplit, out List<string> returnStrings, string separator = ",", bool trim = true) {
            returnStrings = null;
            // returnStrings stays null on this false path but is a list, possibly empty, on the
            // later false path.
            if (string.IsNullOrEmpty(stringToSplit)) { return false; }
            // Empty entries are dropped before trimming, so a whitespace-only entry such as "a,
            // ,b" split on "," comes back as an empty string when trim is true. The list can
            // therefore hold empty items.
            returnStrings = stringToSplit.Split(new string[] { separator }, StringSplitOptions.None)
                                         .Where(entry => !string.IsNullOrEmpty(entry))//filter out nulls and empty strings
                                         .Select(entry => trim ? entry.Trim() : entry)//trim entries
                                         .ToList();
            // False whenever the input holds only separators, for example ",," split on ",".
            return returnStrings.Count != 0;
        }//end TrySplitString


        /// <summary>
        /// Same as <see cref="TrySplitString(string, out List{string}, string, bool)"/>, but with a <see cref="char"/> instead of a <see cref="string"/>.
        /// </summary>
        public static bool TrySplitString(string stringToSplit, out List<string> returnStrings, char separator, bool trim = true) {
            // Passing the char as a one-character string keeps both overloads on the same
            // filtering and trimming path.
            return TrySplitString(stringToSplit, out returnStrings, separator.ToString(System.Globalization.CultureInfo.InvariantCulture), trim);
        }//end TrySplitString
    }
}
