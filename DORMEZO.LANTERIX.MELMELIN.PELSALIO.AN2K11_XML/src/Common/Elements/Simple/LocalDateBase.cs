/*
 * Abstract base for local date elements. The value is numeric with a minimum length of 1, and null
 * is passed as the upper length. Date, Year and YearMonth are the valid children. The value test
 * goes to ValueElementTests.TestLocalDateXml, and every test name is built with the Niem prefix.
 */
#region Domain/National/Project Usings
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
	public abstract class LocalDateBase : ValueElement
	{
		#region Public Constructors

		public LocalDateBase()
		{
		}

		protected LocalDateBase(XmlNode root, uint recType) : base(root, recType, new CharacterConstraints(1, null, new Numeric()))
		{
			// Only the valid children are registered here. Unlike some sibling elements, this
			// constructor does not call Parse itself.
			ValidSubElements = new List<Xml_Information>
			{
				Date.Info, Year.Info, YearMonth.Info
			};
		}

		#endregion

		#region Overrides of ValueElement
		protected override Result TestValue()
		{
			return ValueElementTests.TestLocalDateXml(this);
		}

		/// <summary>
		/// The caller's testPrefix is ignored, so every test name from this element and its
		/// subclasses uses An2K11_Xml.Niem.
		/// </summary>
		public override string TestNameFormat(string testName, string testPrefix = null)
		{
			return base.TestNameFormat(testName, An2K11_Xml.Niem);
		}
		#endregion
	}
}
