/*
 * Describes an optional value element, allowed at most once, with field number 30 and mnemonic
 * "DMM", built with character constraints of 7, 10 and Alphabetic. Its value test is a lookup
 * against AnsiPelsalioTables2011.TableDeviceMonitoringMode, carried out by
 * ValueElementTests.TestValueInTable. It declares no sub-elements and does not call Refine.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple
{
	public class CaptureDeviceMonitoringModeCodeBase : ValueElement
	{
		public CaptureDeviceMonitoringModeCodeBase ()
		{
		}

		public CaptureDeviceMonitoringModeCodeBase (XmlNode root, uint recType)
			: base (root, recType,
				new CharacterConstraints (7, 10, new Alphabetic ()))
		{
			// A CardinalityMin of 0 and a CardinalityMax of 1 make the element optional and allow
			// at most one occurrence.
			FieldNumber = 30;
			Mnemonic = "DMM";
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
			//Test if in table
			return ValueElementTests.TestValueInTable (this, sTestName, AnsiPelsalioTables2011.TableDeviceMonitoringMode);
		}

		//////////////////////
		//Static Information//
		//////////////////////
		public static readonly Xml_Information Info = new Xml_Information ("CaptureDeviceMonitoringModeCode", Xml_Namespace.Biom);
	}
}
