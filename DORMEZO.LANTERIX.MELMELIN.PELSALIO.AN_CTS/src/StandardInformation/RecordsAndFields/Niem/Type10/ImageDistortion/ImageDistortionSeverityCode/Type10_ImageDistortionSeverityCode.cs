/*
 * Represents one ImageDistortionSeverityCode value element in the Biom namespace. The XML-reading
 * constructor tags it as field 18 and allows 4 to 8 alphabetic characters. TestValue then requires
 * one of three severity words, checked at level L1.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageDistortion.ImageDistortionSeverityCode
{
	public class Type10_ImageDistortionSeverityCode : ValueElement
	{
		#region Constructors
		/// <summary>
		/// Sets no field number, mnemonic or constraint. Those come only from the XElement
		/// constructor.
		/// </summary>
		public Type10_ImageDistortionSeverityCode()
		{
		}

		public Type10_ImageDistortionSeverityCode(XElement root, uint recType) :
			base(root, recType, new CharacterConstraints(4, 8, new Alphabetic()))
		{
			FieldNumber = 18;
			Mnemonic = "DSC";
		}
		#endregion

		#region Properties
		/// <summary>
		/// The parent's Refine matches child nodes by this fully qualified name.
		/// </summary>
		public static readonly Xml_Information Info = new Xml_Information("ImageDistortionSeverityCode", Xml_Namespace.Biom);

		#endregion

		#region Methods
		public override void Test()
		{
			base.Test();
		}

		public override Result TestValue()
		{
			string sTestName = TestNameFormat("Value");

			// "Severe" (6 letters) also falls within the 4..8 range.
			string[] acceptedValues = { "Mild", "Moderate", "Severe" };

			string sValue = GetValueString();

			return AssertTest.MemberOf(Library.Enumerations.eLevel.L1, sTestName, sValue, acceptedValues);
		}
		#endregion
	}
}
