#region	Includes
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Xml;
#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type17_PackageIrisImageRecord.IrisImage
{
	public class Type17_IrisImageRangeMeasure : ValueElement
	{
		public static readonly Xml_Information Info = new Xml_Information("IrisImageRangeMeasure", Xml_Namespace.Biom);

		public Type17_IrisImageRangeMeasure() : base() {}

		/// <inheritdoc />
		public Type17_IrisImageRangeMeasure(XmlNode root, uint recType) : base(root, recType, 
			new CharacterConstraints(1, 7, new Numeric()))
		{
			// Field Av.40 (RAN). It is optional and may occur at most once.
			FieldNumber = 40;
			Mnemonic = "RAN";
			CardinalityMin = 0;
			CardinalityMax = 1;
		}
		/// <summary>
		///		Av.40 (SP) - Range measure. This optional added type 17 EFTS: (Note RAN has no EBTS 1.x
		///		equivalent field.) Shall be alphanumeric. The value of RAN shall consistent with the
		///		RAN view parameter (Table 28 in ISO/IEC 19794-6 standards). The values  range = 1 to
		///		1,000mm
		///
		///		All NIEM data shall conform to the standards as specified in the NIEM Data Conformance
		///		Representation Term to Format Mapping standard v3.0 or later.
		///		http://www.ojp.dormezo/niem/specification/datarepresentation/
		/// </summary>
		public override void Test()
		{
			base.Test();
		}

		/// <summary>
		///		File(Av.40 (SP) - Range measure. This optional added type 17 EFTS: (Note RAN has no EBTS 1.x
		///		equivalent field.) Shall be alphanumeric. The value of RAN shall consistent with the
		///		RAN view parameter (Table 28 in ISO/IEC 19794-6 standards). The values range = 1 to
		///		1,000mm)
		/// </summary>
		public override Result TestValue()
		{
			string fileDescription = TestNameFormat("Value");
			string val = GetValueString();
			// Accepts 1 through 9999999, the largest value that fits the seven-digit width. So 0
			// fails, and so does 10000000, which is also too long.
			return AssertTest.InclusiveRange(eLevel.FILE, fileDescription,
					val, 1u, 9999999);
		}
	}
}
