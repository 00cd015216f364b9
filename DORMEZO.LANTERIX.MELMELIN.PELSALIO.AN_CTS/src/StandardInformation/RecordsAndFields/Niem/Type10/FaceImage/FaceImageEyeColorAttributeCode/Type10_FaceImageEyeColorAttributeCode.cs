using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageEyeColorAttributeCode
{
	/// <summary>
	/// Definition of the element and its metadata.
	/// </summary>
	public class Type10_FaceImageEyeColorAttributeCode : Classes.Niem.ElementTypes.ValueElement
	{
		/// <summary />
		public static readonly Xml_Information Info = new Xml_Information("FaceImageEyeColorAttributeCode", Xml_Namespace.Biom);

		/// <summary />
		public Type10_FaceImageEyeColorAttributeCode()
		{
		}

        /// <summary />
        public Type10_FaceImageEyeColorAttributeCode(XElement root, uint recType)
			: base(root, recType, new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(3, 3, new Alphabetic()))
		{
			// These are set after the base constructor, so the base class sees its own defaults
			// while it runs.
			FieldNumber = 27;
			Mnemonic = "SEC";
			// Optional, and at most one eye colour per record.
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
		    // The test name is formatted without the Niem qualifier that the feature point tests
		    // pass.
		    var testName = TestNameFormat("Value");
		    // Three alphabetic characters are required by the constructor, and the value must also
		    // appear in the eye colour table; a well-formed code that is not listed still fails.
		    return Tests.Niem.ValueElementTests.TestValueInTable(this, testName, AnsiPelsalioTables2011.Table17EyeColorCodes);
		}             
		#endregion
	}
}
