/*
 * Numeric value element with mnemonic "SVPS", optional and allowed at most once. One constructor
 * fixes field number 17 and the other takes it from the caller, and both use the same 1-to-5
 * numeric character constraints. TestValue passes the value string to AssertTest.InclusiveRange
 * with bounds 1 and 999999 at mandatory level. It matches CaptureHorizontalPixelDensityValueBase
 * except for the field number and mnemonic.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple
{
	public class CaptureVerticalPixelDensityValueBase : ValueElement
	{
		public CaptureVerticalPixelDensityValueBase ()
		{
		}

		public CaptureVerticalPixelDensityValueBase (XmlNode root, uint recType)
			: base (root, recType,
				new CharacterConstraints (1, 5, new Numeric ()))
		{
			FieldNumber = 17; //17
			Mnemonic = "SVPS";
			CardinalityMin = 0;
			CardinalityMax = 1;
		}

		/// <summary>
		/// Has the same body as the constructor above apart from the field number, so edits to
		/// constraints or cardinality belong in both.
		/// </summary>
		public CaptureVerticalPixelDensityValueBase (XmlNode root, uint recType, uint fldNum)
			: base (root, recType,
				new CharacterConstraints (1, 5, new Numeric ()))
		{
			FieldNumber = fldNum;
			Mnemonic = "SVPS";
			CardinalityMin = 0;
			CardinalityMax = 1;
		}

		public override void Test ()
		{
			base.Test ();
		}

		public override Result TestValue ()
		{
			string sTestName = TestNameFormat ("Value");
			string sValue = GetValueString ();
			return AssertTest.InclusiveRange (eLevel.MANDATORY, sTestName, sValue, 1U, 999999);
		}

		//////////////////////
		//Static Information//
		//////////////////////
		public static readonly Xml_Information Info = new Xml_Information ("CaptureVerticalPixelDensityValue", Xml_Namespace.Biom);
	}
}
