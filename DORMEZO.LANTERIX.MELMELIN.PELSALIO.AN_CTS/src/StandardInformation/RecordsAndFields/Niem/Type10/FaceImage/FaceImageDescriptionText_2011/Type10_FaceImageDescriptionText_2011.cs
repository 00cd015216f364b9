using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageDescriptionText_2011
{
	#region Collection class
	/// <summary>
	/// Definition of the element and its metadata.
	/// </summary>
	[XmlInclude(typeof(FieldDescriptions.Type10.Info_10_026_SXS_2011))]
	public class Type10_FaceImageDescriptionText_2011 : Classes.Niem.ElementTypes.ValueElement
	{
		/// <summary />
		public static readonly Xml_Information Info = new Xml_Information("FaceImageDescriptionText", Xml_Namespace.Biom);

		/// <summary />
		public Type10_FaceImageDescriptionText_2011()
		{
		}

        /// <summary />
        public Type10_FaceImageDescriptionText_2011(XElement root, uint recType)
			: base(root, recType)
		{
			// Optional and repeatable up to fifty times, the same limits as the code variant.
			CardinalityMin = 0;
			CardinalityMax = 50;
		}

        #region Properties and Methods

		/// <summary>
		/// The Field code descriptions associated with the value.
		/// </summary>
		/// <remarks>
		/// This property should be overridden if the element has a coded value/range recorded 
		/// in the Information.xsd via the f:Info and v:Value elements.
		/// </remarks>
		/// <value>The value description.</value>
		public override Library_AN.Values.ValueDescriptions.ValueDescriptions ValueDescriptions
		{
			get { return new FieldDescriptions.Type10.Info_10_026_SXS_2011(); }
		}
		/// <summary>
		/// Unit test of the number of characters in the value. Check the minimum-maximum cardinality.
		/// </summary>
		/// <value>A fail</value>
		/// <remarks><para>Test if the character count of the recorded value is greater than zero and less than or equal to the maximum.</para>
		/// <para>
		/// This test is applied to ValueElements with CardinalityMin = 1. The value is retrieved using GetValue.
		/// </para>
		/// <para>
		/// The GetValue method can be overridden by derived classes to handle the return of value types
		/// that are not strings (char, int, long, etc.).
		/// </para>
		/// </remarks>
		public override Result TestCharCountVc()
		{
			// Uses a "Text-" prefix so that reports keep free-text results apart from the coded
			// variant of the same field.
			Result result = base.TestCharCountVc();
			result.Test = TestNameFormat($"Text-{Classes.Niem.NiemCts.ValueContainerTester.CharCountTitle}",
                Library_AN.SharedConstants.Niem);

			return result;
		}

		/// <summary>
		/// Unit test of the character type. Check that all the recorded characters are of a character type.
		/// </summary>
		/// <value>A fail</value>
		/// <remarks><para>Test if the character count of the recorded value is greater than zero and less than or equal to the maximum.</para>
		/// <para>
		/// This test is applied to ValueElements with CardinalityMin = 1. The value is retrieved using GetValue.
		/// </para>
		/// <para>
		/// The GetValue method can be overridden by derived classes to handle the return of value types
		/// that are not strings (char, int, long, etc.).
		/// </para>
		/// </remarks>
		public override Result TestCharTypeVc()
		{
			// Only the test name is replaced; the character check itself comes from the base
			// class.
			Result result = base.TestCharTypeVc();
			result.Test = TestNameFormat($"Text-{Classes.Niem.NiemCts.ValueContainerTester.CharTypeTitle}", Library_AN.SharedConstants.Niem);

			return result;
		}

		/// <summary>
		/// Unit test of the value. 
		/// </summary>
		/// <remarks>
		/// The test will fail if the recorded value does not equal a value found in the value descriptions. Each
		/// element type that has a specified domain of values should override this method. The data is read using the
		/// ElementsConstraints.xml file and the associated tables in the Standard_Informationation.xml.
		/// </remarks>
		/// <value>A fail</value>
		public override Result TestValueVc()
		{
			// Checks the value against ValueDescriptions, so a 2013 subclass reaches its own table
			// through that property.
			Result result = base.TestValueVc();
			result.Test = TestNameFormat($"Text-{Classes.Niem.NiemCts.ValueContainerTester.ValueTitle}", Library_AN.SharedConstants.Niem);

			return result;
		}

		#endregion

        #endregion
    }
}
