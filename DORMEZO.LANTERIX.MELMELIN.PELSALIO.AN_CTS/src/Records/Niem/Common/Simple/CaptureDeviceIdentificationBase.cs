/*
 * Validates a capture-device identifier held as 13 to 16 printable ASCII characters, where the
 * first letter selects the format. Both constructors set mnemonic "DUI", mark the element as
 * optional and single, make IdentificationID the accepted child, and then call Refine. Refine
 * sorts child nodes the same way SourceImageSegmentIdentificationBase does. TestValue branches on
 * the first character: 'M' requires exactly 12 hex characters after it, 'P' requires a total
 * length of 13 to 16, and any other first character fails.
 */
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple
{
	[XmlInclude (typeof(UndefinedElement))]
	[XmlInclude (typeof(IdentificationID))]
	public class CaptureDeviceIdentificationBase : ValueElement
	{
		public CaptureDeviceIdentificationBase ()
		{
		}

		/// <summary>
		/// Fixes the field number at 903. The other constructor differs only in taking the field
		/// number from the caller.
		/// </summary>
		public CaptureDeviceIdentificationBase (XmlNode root, uint recType)
			: base (root, recType,
				new CharacterConstraints (13, 16, new AsciiPrintable ()))
		{
			FieldNumber = 903; //903
			Mnemonic = "DUI";
			CardinalityMin = 0;
			CardinalityMax = 1;
			ValidSubElements = new List<Xml_Information>{
				IdentificationID.Info
			};
			// Refine must come last because it reads ValidSubElements.
			Refine ();
		}

		public CaptureDeviceIdentificationBase (XmlNode root, uint recType, uint fldNum)
			: base (root, recType,
				new CharacterConstraints (13, 16, new AsciiPrintable ()))
		{
			FieldNumber = fldNum;
			Mnemonic = "DUI";
			CardinalityMin = 0;
			CardinalityMax = 1;
			ValidSubElements = new List<Xml_Information>{
				IdentificationID.Info
			};
			Refine ();
		}

		public override void Test ()
		{
			base.Test ();
		}

		public override Result TestValue ()
		{
			string sTestName = TestNameFormat ("Value");
			string sTestString = GetValueString ();
			int iStrLength = sTestString.Length;

			// An empty value yields '\0' here and so falls through to the failure branch.
			char x = sTestString.FirstOrDefault ();

			if (x == 'M') {
				//First count stripping off M
				string strippedM = sTestString.Substring (1, sTestString.Length - 1);
				// The length check counts the 'M', so a length of 13 means exactly 12 characters
				// follow. "M0123456789A" is 12 long and fails no matter what it contains, while an
				// 'M' followed by 12 characters passes only if Hexadecimal accepts those 12.
				bool bAssertion = (new Hexadecimal ().StringIsOfType (strippedM) && iStrLength == 13);

				return new Result (eLevel.MANDATORY, sTestName,
					( bAssertion ? eResult.SUCCESS : eResult.FAILURE),
					"First character 'M' indicates MAC address. " +
					"Requires M followed by 12 Hexadecimal characters.");
			} else if (x == 'P') {
				// The 'P' counts toward the length, so a total of 13 to 16 leaves 12 to 15
				// characters after it. No character class is checked in this branch.
				bool bAssertion = (iStrLength >= 13 && iStrLength <= 16);
				return new Result (eLevel.MANDATORY, sTestName,
					( bAssertion ? eResult.SUCCESS : eResult.FAILURE),
					"First character 'P' indicates processor ID. " +
					"Requires P followed by 12 to 15 characters.");
			} else {
				return new Result (eLevel.MANDATORY, sTestName, eResult.FAILURE,
					"First character must be 'M' for MAC address or 'P' for processor ID.");
			}
		}

		public sealed override void Refine ()
		{
			foreach (var node in RootNode.ChildNodes) {
				if (ValidSubElements.Any (vn => vn.FullyQualifiedElementName == ((XmlNode)node).Name)) {
					Elements.Add (new IdentificationID ((XmlNode)node, RecordType));
				} else if (((XmlNode)node).Name != SharedConstants.CommentId) {
					Elements.Add (new UndefinedElement ((XmlNode)node, Info, RecordType));
				}
			}
		}

		//////////////////////
		//Static Information//
		//////////////////////
		public static readonly Xml_Information Info = new Xml_Information ("CaptureDeviceIdentification", Xml_Namespace.Biom);
	}
}
