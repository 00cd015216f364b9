/*
 * Regular-expression checks on text: whether a string uses only Base64 characters plus any extra
 * ones given, and whether every number in it is free of leading zeros.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values
{
	public class RegExValueTests
	{
		#region Methods.Boolean

		public virtual bool Base64(string value, List<char> extraChars = null)
		{
			string patternFormat;

			if (extraChars == null || (extraChars.ToList().Any() == false))
				patternFormat = string.Format("^([0-9]|[A-Z]|[a-z]|[/+={0}])+$", string.Empty);
			else
			{
				// Regex metacharacters among the extras are backslash-escaped so one such as ']'
				// cannot close the character class early.
				var escapeChars = new List<string>()
				{
					".", "^", "$",
					"*", "+", "?", "(",
					")", "[", "]", "{",
					"\\", "|"
				};

				List<string> extrasWithEscapeChar =
					extraChars.Select(ch => ch.ToString(CultureInfo.InvariantCulture)).ToList();
				for (var i = 0; i < extrasWithEscapeChar.Count; i++)
					if (escapeChars.Contains(extrasWithEscapeChar[i]))
						extrasWithEscapeChar[i] = string.Format("\\{0}", extrasWithEscapeChar[i]);

				// The extra characters are appended to the class with no separators between them,
				// so only the listed characters are added.
				patternFormat = string.Format(
					"^([0-9]|[A-Z]|[a-z]|[/+={0}])+$",
					string.Join(string.Empty, extrasWithEscapeChar));
			}

			return value != null && Regex.IsMatch(value, patternFormat);
		}

		public virtual bool TestContainsNoLeadingZeroNumbers(string value)
		{
			// Null passes; each number must be 0 or start with 1-9, optionally followed by a
			// fraction, with non-digits between numbers: "1.05 and 20" passes, "007" fails.
			return value == null || Regex.IsMatch(value, @"^\D*((0|[1-9]\d*){0,1}(\.\d*){0,1})(\D+((0|[1-9]\d*){0,1}(\.\d*){0,1}))*$");
		}

		#endregion
	}
}
