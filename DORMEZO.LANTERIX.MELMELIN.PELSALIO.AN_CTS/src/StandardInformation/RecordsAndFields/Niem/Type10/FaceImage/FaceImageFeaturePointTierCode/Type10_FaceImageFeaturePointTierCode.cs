using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageFeaturePointTierCode
{
	/// <summary>
	/// Definition of the element and its metadata.
	/// </summary>
	public class Type10_FaceImageFeaturePointTierCode : Classes.Niem.ElementTypes.ValueElement
	{
		/// <summary />
		public static readonly Xml_Information Info = new Xml_Information("FaceImageFeaturePointTierCode", Xml_Namespace.Biom);

		/// <summary />
		public Type10_FaceImageFeaturePointTierCode()
		{
		}

        /// <summary />
        public Type10_FaceImageFeaturePointTierCode(XElement root, uint recType)
			: base(root, recType, new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(1, 1, new Numeric()))
		{
			FieldNumber = 31;
			Mnemonic = "TMC";
			CardinalityMin = 0;
			CardinalityMax = 1;
		}
        #region Properties and Methods

		/// <summary>
		/// Test the corresponding functions of the element.
		/// </summary>
		/// <remarks>
		/// This method should be overridden by child objects that have tests that
		/// are relative to the element. This method takes the place of multiple
		/// method public bool Test* methods.
		/// </remarks>
		public override void Test()
		{
		    base.Test();
		}
		/// <summary>
		/// Test the value recorded in the element given its Information.xsd constraints.
		/// </summary>
		/// <value>True if the test passes.</value>
		/// <remarks>
		/// Common test of all recordtype-fieldnumber values.
		/// Test performed on all element types defined in AN_CTS.
		/// Check the lengths and value types.
		/// </remarks>
		public override Result TestValue()
		{
			// Passing the Niem qualifier gives this result a different name format from tests that
			// omit it.
			var testName = TestNameFormat("Value", Library_AN.SharedConstants.Niem);
		    var value = GetValueString();
			// A single digit from 1 to 5 inclusive; since the constructor already allows only one
			// numeric character, this rejects 0 and 6 to 9.
			return AssertTest.InclusiveRange(eLevel.L3, testName, value, 1u, 5);
		}
		#endregion
	}

	/// <summary>
	/// Definition of the element and its metadata.
	/// </summary>
	public class Type10_FaceImageFeaturePointTierNumeric : Classes.Niem.ElementTypes.ValueElement
	{
		/// <summary />
		public static readonly Xml_Information Info = new Xml_Information("FaceImageFeaturePointTierNumeric", Xml_Namespace.Biom);

		/// <summary />
		public Type10_FaceImageFeaturePointTierNumeric()
		{
		}

        /// <summary />
        public Type10_FaceImageFeaturePointTierNumeric(XElement root, uint recType)
			: base(root, recType, new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(3, 3, new Numeric()))
		{
			// This shares field 31 and mnemonic TMC with the tier code, so both forms report under
			// one field.
			FieldNumber = 31;
			Mnemonic = "TMC";
			CardinalityMin = 0;
			CardinalityMax = 1;
		}
        #region Properties and Methods

		/// <summary>
		/// Test the corresponding functions of the element.
		/// </summary>
		/// <remarks>
		/// This method should be overridden by child objects that have tests that
		/// are relative to the element. This method takes the place of multiple
		/// method public bool Test* methods.
		/// </remarks>
		public override void Test()
		{
		    base.Test();
		}

		/// <summary>
		/// Test the value recorded in the element given its Information.xsd constraints.
		/// </summary>
		/// <value>True if the test passes.</value>
		/// <remarks>
		/// Common test of all recordtype-fieldnumber values.
		/// Test performed on all element types defined in AN_CTS.
		/// Check the lengths and value types.
		/// </remarks>
		public override Result TestValue()
		{
			// The test name carries the Niem qualifier, matching the tier code test.
			var testName = TestNameFormat("Value", Library_AN.SharedConstants.Niem);
		    var value = GetValueString();
			// Exactly three digits, from 100 to 999; the range rejects leading-zero forms such as
			// 099, which still satisfy the 3 digit constraint.
			return AssertTest.InclusiveRange(eLevel.L3, testName, value, 100u, 999);
		}
		#endregion
	}
}
