using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements
{
	/// <summary>
	/// The Value Element: <c>N/A</c>
	/// <para />
	/// Device Specific element
	/// <para />
	/// Parent Element: <c>N/A</c>
	/// <para />
	/// Child Element: <c>N/A</c> <seealso cref="ValueElement" />
	/// <para />
	/// Sibling Elements: <c>N/A</c>
	/// </summary>
    public class ValueElement : Element
    {
		/// <summary>
		/// The default message
		/// </summary>
		private const string DefaultMessage = "The Data is too long to display.";

		/// <summary>
		/// Value length from which the value is replaced by the default message.
		/// </summary>
		private const int Threshold = 1000;

		/// <summary>
		/// The element Title.
		/// </summary>
		public override string Title => "Value Element <" + GetRootName() + ">";

		/// <summary>
		/// The element Value.
		/// </summary>
		public string Value
        {
            get => RootNode.Value;
            // Setting this rewrites the underlying XML node's text, not a copy.
            set => RootNode.Value = value;
        }

		/// <summary>
		/// Records whether the mandatory element value is present (not null or empty).
		/// </summary>
		public void MandatoryElementCannotBeNullOrEmpty()
        {
            // Whitespace-only text counts as present and passes; only empty text fails, and it
            // fails as an ERROR at the IS level.
            if (!string.IsNullOrEmpty(Value))
            {
                Results.Add(new Result(Library.Enumerations.eLevel.L1, "Mandatory Element Value cannot be null or empty.", Library.Enumerations.eResult.Ok, ""));
            }
            else
            {
                Results.Add(new Result(Library.Enumerations.eLevel.L1, "Mandatory Element Value cannot be null or empty.", Library.Enumerations.eResult.Error, ""));
            }
        }

		/// <summary>
		/// Converts the result of the parsed file to an HTML string.
		/// </summary>
		/// <returns>String containing the parsed file in a HTML format</returns>
		public override string ToHtml()
		{
			var result = new StringBuilder();
			result.AppendLine("<div class=\"element\">");
			result.AppendLine($"<h3>{WebUtility.HtmlEncode(Title)}</h3>");
			result.AppendLine(HtmlHierarchy);
			// The value is HTML-encoded so element text cannot break the report markup. Unlike the
			// text form, it is never shortened by length.
			result.AppendLine($"<h4>Element Value: \"{WebUtility.HtmlEncode(Value)}\"</h4>");
			result.AppendLine(PrintHtmlResults());

			foreach (var element in Elements)
			{
				result.AppendLine(element.ToHtml());
				result.AppendLine();
			}

			result.AppendLine();
			result.AppendLine("</div>");
			return result.ToString();
		}

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String" /> that represents this instance.
		/// </returns>
		public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            
            stringBuilder.AppendLine(StringMarkup.HardBreak);
            stringBuilder.AppendLine($"Start of {Title}");
            stringBuilder.AppendLine(StringMarkup.HardBreak);
            stringBuilder.AppendLine();

            stringBuilder.AppendLine(Hierarchy);
            stringBuilder.AppendLine(StringMarkup.HardBreak);

            stringBuilder.AppendLine(ValueToString());
            stringBuilder.AppendLine(StringMarkup.HardBreak);
            stringBuilder.AppendLine();

            stringBuilder.AppendLine(PrintResults());
            
            stringBuilder.AppendLine(StringMarkup.HardBreak);
            stringBuilder.AppendLine($"End of {Title}");
            stringBuilder.AppendLine(StringMarkup.HardBreak);

            return stringBuilder.ToString();
        }

		/// <summary>
		/// String representation of this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="string" /> that represents this instance.
		/// </returns>
		public string ValueToString()
        {
            // XElement.Value joins all descendant text, so a value with nested children is
            // included in full.
            var value = RootNode.Value;

            // The limit includes the boundary: exactly 1000 characters is already replaced, while
            // 999 is shown in full.
            if (value.Length >= Threshold)
            {
                value = DefaultMessage;
            }

            return "Value Present: \"" + value + "\"";
        }

		/// <summary>
		/// Parse the elements for this instance.
		/// </summary>
        protected sealed override void Parse() { }

		/// <summary>
		/// Dictionary of functions (Linq Func) keyed by the name of a specific element
		/// </summary>
		public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners { get; } = new();
    }
}
