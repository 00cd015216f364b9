/*
 * Represents one ImageDistortionCategoryCode value element in the Biom namespace and checks its
 * text. The XML-reading constructor gives the base a character constraint of 6 to 10 alphabetic
 * characters and tags the element as field 18. TestValue then requires the value string to be one
 * of three words. Test adds nothing to the base checks.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageDistortion.ImageDistortionCategoryCode
{
	public class Type10_ImageDistortionCategoryCode : ValueElement
	{
		#region Constructors
		/// <summary>
		/// Sets no field number, mnemonic or character constraint. Only the XElement constructor
		/// fills these in.
		/// </summary>
		public Type10_ImageDistortionCategoryCode()
		{
		}

		public Type10_ImageDistortionCategoryCode(XElement root, uint recType) :
			base(root, recType, new CharacterConstraints(6, 10, new Alphabetic()))
		{
			FieldNumber = 18;
			Mnemonic = "IDK";
		}
		#endregion

		#region Properties
		/// <summary>
		/// Type10_ImageDistortion.Refine compares child node names against this, and the parent
		/// also lists it in MandatoryElements.
		/// </summary>
		public static readonly Xml_Information Info = new Xml_Information("ImageDistortionCategoryCode", Xml_Namespace.Biom);

		#endregion

		#region Methods
		public override void Test()
		{
			base.Test();
		}

		public override Result TestValue()
		{
			string sTestName = TestNameFormat("Value");

			string[] acceptedValues = { "Barrel", "Inflated", "Pincushion" };

			string sValue = GetValueString();

			// Result level L1. The value read by GetValueString is compared against the three
			// accepted words.
			return AssertTest.MemberOf(Library.Enumerations.eLevel.L1, sTestName, sValue, acceptedValues);
		}
		#endregion
	}
}
