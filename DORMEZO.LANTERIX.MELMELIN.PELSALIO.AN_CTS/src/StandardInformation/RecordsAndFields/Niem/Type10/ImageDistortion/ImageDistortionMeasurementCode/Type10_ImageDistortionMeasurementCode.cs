/*
 * Represents one ImageDistortionMeasurementCode value element in the Biom namespace. The
 * XML-reading constructor tags it as field 18 and limits it to exactly one alphabetic character.
 * TestValue then checks that the value string is one of two single-letter codes.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageDistortion.ImageDistortionMeasurementCode
{
	public class Type10_ImageDistortionMeasurementCode : ValueElement
	{
		#region Constructors
		/// <summary>
		/// Sets no field number, mnemonic or character constraint. The XElement constructor is the
		/// only one that sets them.
		/// </summary>
		public Type10_ImageDistortionMeasurementCode()
		{
		}

		public Type10_ImageDistortionMeasurementCode(XElement root, uint recType) :
			base(root, recType, new CharacterConstraints(1, 1, new Alphabetic()))
		{
			FieldNumber = 18;
			Mnemonic = "IDM";
		}
		#endregion

		#region Properties
		/// <summary>
		/// Type10_ImageDistortion uses this name and namespace to recognise the child node and to
		/// list it as mandatory.
		/// </summary>
		public static readonly Xml_Information Info = new Xml_Information("ImageDistortionMeasurementCode", Xml_Namespace.Biom);

		#endregion

		#region Methods
		public override void Test()
		{
			base.Test();
		}

		public override Result TestValue()
		{
			string sTestName = TestNameFormat("Value");

			// Only these two letters pass. A value of a different length already breaks the 1..1
			// character constraint.
			string[] acceptedValues = { "E", "C" };

			string sValue = GetValueString();

			return AssertTest.MemberOf(Library.Enumerations.eLevel.L1, sTestName, sValue, acceptedValues);
		}
		#endregion
	}
}
