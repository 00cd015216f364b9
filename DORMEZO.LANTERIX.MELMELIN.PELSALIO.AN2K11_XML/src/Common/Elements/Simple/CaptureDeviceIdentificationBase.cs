/*
 * Models a capture device identifier element read from an XML node, whose value must be 13 to 16
 * printable ASCII characters. Each constructor sets the field number, the mnemonic, a cardinality
 * of 0 to 1 and the one allowed child element, then calls Parse. Parse turns the child nodes into
 * IdentificationID or UndefinedElement entries. TestValue adds a level-1 check keyed on the first
 * character: 'M' needs twelve hexadecimal characters after it, and 'P' needs a total length of 13
 * to 16.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml;

	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

	[System.Xml.Serialization.XmlInclude(typeof(IdentificationID))]
	[System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
	public class CaptureDeviceIdentificationBase : ValueElement
	{
		public static readonly Xml_Information Info = new Xml_Information("CaptureDeviceIdentification",
			Xml_Namespace.Biom);

		public CaptureDeviceIdentificationBase()
		{
		}

		public CaptureDeviceIdentificationBase(XmlNode root, uint recType) : base(root, recType,
			new CharacterConstraints(13, 16, new AsciiPrintable()))
		{
			FieldNumber = 903;
			Mnemonic = "DUI";
			CardinalityMin = 0;
			CardinalityMax = 1;

			// Parse reads this list to sort the children, so it has to be assigned before the call
			// below.
			ValidSubElements = new List<Xml_Information>
			{
				IdentificationID.Info
			};

			Parse();
		}

		/// <summary>
		/// Same setup as the constructor above, except that the caller chooses the field number
		/// instead of 903.
		/// </summary>
		public CaptureDeviceIdentificationBase(XmlNode root, uint recType, uint fldNum) : base(root, recType,
			new CharacterConstraints(13, 16, new AsciiPrintable()))
		{
			FieldNumber = fldNum;
			Mnemonic = "DUI";
			CardinalityMin = 0;
			CardinalityMax = 1;

			ValidSubElements = new List<Xml_Information>
			{
				IdentificationID.Info
			};

			Parse();
		}

		public override void Test()
		{
			base.Test();
			return;
		}

		protected override Result TestValue()
		{
			var valTitle = TestNameFormat(ValueTitle);
			var fldVal = GetValueString(AllowWhiteSpace);
			var strLen = fldVal.Length;

			// An empty value yields the default char, which matches neither branch and ends in the
			// final error.
			var iMd = fldVal.FirstOrDefault();

			string strData;

			if (iMd == 'M')
			{
				strData = fldVal.Substring(1, fldVal.Length - 1);

				// Both checks must pass, so a 14-character value starting with M fails on length
				// even if every character after the M is hexadecimal.
				var valid = new Hexadecimal().StringIsOfType(strData) && strLen == 13;
				return new Result(eLevel.L1, valTitle,
					valid ? eResult.Ok : eResult.Error,
					"First character 'M' indicates MAC address. Requires M followed by 12 Hexadecimal characters.");
			}
			if (iMd == 'P')
			{
				// Only the total length is checked here, and this method does not test the
				// characters after the P.
				var valid = strLen >= 13 && strLen <= 16;
				return new Result(eLevel.L1, valTitle,
					valid ? eResult.Ok : eResult.Error,
					"First character 'P' indicates processor ID. Requires P followed by 12 to 15 characters.");
			}
			return new Result(eLevel.L1, valTitle, eResult.Error,
				"First character must be 'M' for MAC address or 'P' for processor ID.");
		}

		public sealed override void Parse()
		{
			foreach (XmlNode node in RootNode.ChildNodes)
			{
				// A child whose name matches a valid sub-element's fully qualified name becomes an
				// IdentificationID. A node named CommentId is dropped, and any other node is kept
				// as an UndefinedElement tagged with this element's Info.
				if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
				{
					Elements.Add(new IdentificationID(node, RecordType));
				}
				else if (node.Name != An2K11_Xml.CommentId)
				{
					Elements.Add(new UndefinedElement(node, Info, RecordType));
				}
			}
		}
	}
}
