using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
	/// <summary>
	/// Feature point Z coordinate value, a numeric value from 1 to 65535.
	/// </summary>
	public class FeaturePointZCoordinateValueBase : ValueElement
	{
		/// <summary>
		/// FeaturePointZCoordinateValueBase Xml Information - Used to return the xml version annotation back to the caller.
		/// </summary>
		public static readonly Xml_Information Info = new Xml_Information("FeaturePointZCoordinateValue",
			Xml_Namespace.Biom);

		/// <summary>
		/// Initializes a new instance of the <see cref="FeaturePointZCoordinateValueBase"/> class.
		/// </summary>
		public FeaturePointZCoordinateValueBase()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FeaturePointZCoordinateValueBase" /> class.
		/// </summary>
		/// <param name="root">The root.</param>
		/// <param name="recType">Type of the rec.</param>
		/// <param name="fldNum">The FLD num.</param>
		public FeaturePointZCoordinateValueBase(XmlNode root, uint recType, uint fldNum)
			: base(root, recType, new CharacterConstraints(1, 5, new Numeric()))
		{
			// The field number is supplied by the caller, since the same element can belong to
			// different fields.
			FieldNumber = fldNum;
			Mnemonic = "HCZ";
		}

		/// <summary>
		/// Tests this instance.
		/// </summary>
		public override void Test()
		{
			base.Test();
		}

		/// <summary>
		/// Tests the value.
		/// </summary>
		/// <returns>a result</returns>
		protected override Result TestValue()
		{
			var name = TestNameFormat(ValueTitle);
			string value = GetValueString(AllowWhiteSpace);
			// The 1 to 5 digit constraint alone would allow 0 and 99999; this range check narrows
			// it to 1..65535, e.g. "70000" fails.
			return AssertTest.InclusiveRange(eLevel.L1, name, value, 1u, 65535);
		}
	}
}
