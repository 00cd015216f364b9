using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageContour
{
	/// <summary>
	/// Definition of the element and its metadata.
	/// </summary>
	public class Type10_FaceImageContourCategoryCode : Classes.Niem.ElementTypes.ValueElement
	{
		/// <summary />
		public static readonly Xml_Information Info = new Xml_Information("FaceImageContourCategoryCode", Xml_Namespace.Biom);

		/// <summary />
		public Type10_FaceImageContourCategoryCode()
		{
		}

		/// <summary />
		public Type10_FaceImageContourCategoryCode(XElement root, uint recType)
			: base(root, recType, new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(4, 14, new Alphabetic()))
		{
			// Field 33 matches the contour field that owns this code, so results from both report
			// under the same field.
			FieldNumber = 33;
			Mnemonic = "FCC";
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
		    // Only the base tests run here; the table lookup is reached through the TestValue
		    // override below.
		    base.Test();
		}

		/// <summary>
		/// Test the value recorded in the element given its Information.xsd constraints.
		/// </summary>
		/// <value>True if the test passes.</value>
		/// <remarks>
		/// Common test of all recordtype-fieldnumber values.
		/// Test performed on all element types defined in AN_CTS.
		/// Enumeration test of value. Value is coded in the table.
		/// </remarks>
		public override Result TestValue()
		{
		    // The test name is built from this element's record type, field and mnemonic, so it
		    // depends on the values set in the constructor.
		    string testName = TestNameFormat("Value");
		    // The value must be one of the codes in the contour table; the constructor already
		    // limits it to 4 to 14 alphabetic characters, so anything outside the table fails even
		    // when its length and characters pass.
		    return ValueElementTests.TestValueInTable(this, testName, AnsiPelsalioTables2011.TableFeatureContourCodeDescriptions);
		}
		#endregion
	}
}
