/*
 * Represents the PhysicalFeatureClassCode value element as field 42. It allows 4 to 8 alphabetic
 * characters and at most one occurrence. TestValue requires one of eight class words at level L1
 * and builds the test name with SharedConstants.Niem.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureClassCode
{
	public class Type10_PhysicalFeatureClassCode : ValueElement
	{
		#region Constructors
		/// <summary>
		/// Leaves the field number, mnemonic, constraint and cardinality unset. Only the XElement
		/// constructor sets them.
		/// </summary>
		public Type10_PhysicalFeatureClassCode()
		{
		}

		public Type10_PhysicalFeatureClassCode(XElement root, uint recType) :
			base(root, recType, new CharacterConstraints(4, 8, new Alphabetic()))
		{
			FieldNumber = 42;
			Mnemonic = "TAC";
			CardinalityMin = 0;
			// Allows at most one class code. The category code alongside it sets no cardinality in
			// its constructor.
			CardinalityMax = 1;
		}
		#endregion

		#region Properties
		public static readonly Xml_Information Info =
			new Xml_Information("PhysicalFeatureClassCode",
							Xml_Namespace.Biom);
		#endregion

		#region Methods
		public override void Test()
		{
			base.Test();
		}

		public override Result TestValue()
		{
			string sTestName = TestNameFormat("Value", SharedConstants.Niem);

			// Includes a catch-all "OTHER" alongside the seven specific classes.
			string[] acceptedValues = { "HUMAN", "ANIMAL", "PLANT", "FLAG", "OBJECT", "ABSTRACT", "SYMBOL", "OTHER" };

			string sValue = GetValueString();

			return AssertTest.MemberOf(Library.Enumerations.eLevel.L1, sTestName, sValue, acceptedValues);
		}
		#endregion
	}
}
