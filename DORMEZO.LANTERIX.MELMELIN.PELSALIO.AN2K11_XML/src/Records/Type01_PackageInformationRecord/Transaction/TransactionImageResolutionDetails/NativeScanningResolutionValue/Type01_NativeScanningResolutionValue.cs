/*
 * Defines the field 11 element with mnemonic NSR: 4 to 5 characters of digits plus the period
 * special character, with AllowLeadingZeros turned on. Its value is checked by the shared
 * resolution-format test rather than by a table lookup.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionImageResolutionDetails.NativeScanningResolutionValue
{
	public class Type01_NativeScanningResolutionValue : ValueElement
	{
		public static readonly Xml_Information Info = new Xml_Information("NativeScanningResolutionValue", Xml_Namespace.Biom);

		public Type01_NativeScanningResolutionValue()
		{
		}

		public Type01_NativeScanningResolutionValue(XmlNode root, uint recType)
			: base(root, recType, new CharacterConstraints(4, 5, new NumericSpecial(CharTypeSpecial.PeriodSpecialChar())))
		{
			FieldNumber       = 11;
			Mnemonic          = "NSR";
			AllowLeadingZeros = true;
		}

		protected override Result TestValue()
		{
			return(ValueElementTests.TestResolutionFormat(this));
		}
	}
}
