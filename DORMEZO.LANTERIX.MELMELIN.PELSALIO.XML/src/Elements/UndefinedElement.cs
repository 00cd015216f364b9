using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements
{
	/// <summary>
	/// The Undefined Element: <c>N/A</c>
	/// <para />
	/// Device Specific element
	/// <para />
	/// Parent Element: <c>N/A</c>
	/// <para />
	/// Child Element: <c>N/A</c> <seealso cref="UndefinedElement"/>
	/// <para />
	/// Sibling Elements: <c>N/A</c>
	/// </summary>
    public sealed class UndefinedElement : Element
    {
		/// <summary>
		/// Initializes a new instance of the <see cref="UndefinedElement"/> class.
		/// </summary>
        public UndefinedElement()
        {

        }
		/// <summary>
		/// Initializes a new instance of the <see cref="UndefinedElement"/> class with root node.
		/// </summary>
		/// <param name="root">The root node of the undefined element.</param>
        public UndefinedElement(XElement root) : this()
        {
            // The root must be set before Parse, because Parse reads its children.
            RootNode = root;
            Parse();
        }

		/// <summary>
		/// The element Title.
		/// </summary>
		public override string Title => "\t\tUndefined Element: <" + GetRootName() + ">";

		/// <summary>
		/// Dictionary of functions (Linq Func) keyed by the name of a specific element
		/// </summary>
		public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners { get; } = new();

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String" /> that represents this instance.
		/// </returns>
		public override string ToString()
        {
            var stringBuilder = new StringBuilder();

            stringBuilder.AppendLine(Title);
            stringBuilder.AppendLine("-------------------------");
            // Appends the children's ToString without line breaks between them; each child's own
            // output supplies its line endings.
            foreach (var element in Elements) stringBuilder.Append(element);

            return stringBuilder.ToString();
        }

		/// <summary>
		/// Parse the elements for this instance.
		/// </summary>
		protected override void Parse()
        {
            // The text child is skipped. Each other child becomes an UndefinedElement, so the
            // recursion follows the whole subtree with nothing validated in it.
            foreach (var child in RootNode.Elements().Where(child => !string.Equals(child.Name.LocalName, TextId)))
            {
                Elements.Add(new UndefinedElement(child));
            }
        }
    }
}
