/*
 * Judges whether any element of one kind was found, with an optional inversion, and turns that
 * into a pass description and a one-line result. The caller collects the matching elements, and
 * the constructor stores them with nulls removed. Status and ListResults both read that stored
 * list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Conditionals
{
	[XmlInclude( typeof( ConditionalMessage ) )]
	public class CondElementPresent : IConditional
	{
		private readonly bool _negate;

		/// <summary>
		/// Holds only non-null entries, so Any() and Count reflect real elements; a null sequence
		/// leaves it empty.
		/// </summary>
		private readonly List< Element > _theElements = new List< Element >();

		private readonly Xml_Information _theElementInfo;

		public CondElementPresent(Xml_Information elementInfo, IEnumerable< Element > elements, bool negate = false)
		{
			_theElementInfo = elementInfo;

			if (elements != null)
				_theElements.AddRange(elements.Where(e => e != null));

			_negate = negate;
		}

		public CondElementPresent()
		{
		}

		private ConditionalMessage CondMessage { get {return(new ConditionalMessage(Library.Enumerations.eCondType.General, _negate)); }}

		public string PassDescription
		{
			get
			{
				string theElementName = string.Format("<{0}>", _theElementInfo.FullyQualifiedElementName);

				return string.Format(CondMessage.Present, theElementName);
			}
		}

		public List< string > ListResults
		{
			get
			{
				// XOR with _negate undoes the inversion inside Status, so this line reports plain
				// presence. For example, with negate true and two elements, Status is false, and
				// false ^ true is true, giving "2 <name> elements are present".
				return new List< string >
					{
						((Status) ^ _negate)
							? string.Format("{0} <{1}> {2} present", _theElements.Count, _theElementInfo.FullyQualifiedElementName, (_theElements.Count > 1) ? "elements are" : "element is")
							: string.Format(ConditionalMessage.StatementNotPresent, string.Format("<{0}>", _theElementInfo.FullyQualifiedElementName))
					};
			}
		}

		public bool Status {get {return _negate ^ _theElements.Any(); }}
	}
}
