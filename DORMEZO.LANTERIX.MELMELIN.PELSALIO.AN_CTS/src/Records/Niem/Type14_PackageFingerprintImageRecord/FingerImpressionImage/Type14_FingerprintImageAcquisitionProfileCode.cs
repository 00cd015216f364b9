/*
 * Value element for the acquisition profile code, fixed to field 31 with mnemonic FAP and at most
 * one occurrence; its value test accepts only a listed set of two-digit codes.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage
{
	public class Type14_FingerprintImageAcquisitionProfileCode : ValueElement
	{
		public static readonly Xml_Information Info = new Xml_Information("FingerprintImageAcquisitionProfileCode", Xml_Namespace.Biom);

		public Type14_FingerprintImageAcquisitionProfileCode()
		{}

		/// <summary>
		/// Hands the base character constraints built from 2, 2 and Numeric, which are separate
		/// from the membership check in TestValue.
		/// </summary>
		public Type14_FingerprintImageAcquisitionProfileCode(XmlNode root, uint recType) : base(root, recType, new CharacterConstraints(2, 2, new Numeric()))
		{
			FieldNumber = 31;
			Mnemonic = "FAP";
			CardinalityMin = 0;
			CardinalityMax = 1;
		}

		/// <summary>
		/// Adds nothing beyond base.Test.
		/// </summary>
		public override void Test()
		{
			base.Test();
		}

		public override Result TestValue()
		{
			string testName = TestNameFormat("Value", null);
			// Membership is by exact string, so "45" passes, "35" fails, and "045" fails as well
			// because it is not one of these strings.
			string[] validValues = {"10", "20", "30", "40", "45", "50", "60"};

			string value = GetValueString();
			return AssertTest.MemberOf(Enumerations.eLevel.FLD, testName, value, validValues);
		}
	}
}
