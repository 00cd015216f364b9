/*
 * Represents the PhysicalFeatureCategoryCode value element as field 42. It allows 3 to 8
 * alphabetic characters. TestValue checks the value against seven category words at level L1,
 * building the test name with SharedConstants.Niem.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureCategoryCode
{
	public class Type10_PhysicalFeatureCategoryCode : ValueElement
	{
		#region Constructors
		/// <summary>
		/// Sets no field number, mnemonic or constraint. The XElement constructor supplies all
		/// three.
		/// </summary>
		public Type10_PhysicalFeatureCategoryCode()
		{
		}

		public Type10_PhysicalFeatureCategoryCode(XElement root, uint recType) :
			base(root, recType, new CharacterConstraints(3, 8, new Alphabetic()))
		{
			// Sets no cardinality, unlike the sibling PhysicalFeatureClassCode, which sets 0..1.
			FieldNumber = 42;
			Mnemonic = "SMI";
		}
		#endregion

		#region Properties
		public static readonly Xml_Information Info =
			new Xml_Information("PhysicalFeatureCategoryCode",
							Xml_Namespace.Biom);
		#endregion

		#region Methods
		public override void Test()
		{
			base.Test();
		}

		public override Result TestValue()
		{
			// Passes SharedConstants.Niem as a second argument, unlike the ImageDistortion codes,
			// which pass only "Value".
			string sTestName = TestNameFormat("Value", SharedConstants.Niem);

			// Only these seven words are accepted, and each fits the 3..8 length constraint.
			string[] acceptedValues = { "SCAR", "PIERCING", "TATTOO", "CHEMICAL", "BRANDED", "CUT", "MARK" };

			string sValue = GetValueString();

			return AssertTest.MemberOf(Library.Enumerations.eLevel.L1, sTestName, sValue, acceptedValues);
		}
		#endregion
	}
}
