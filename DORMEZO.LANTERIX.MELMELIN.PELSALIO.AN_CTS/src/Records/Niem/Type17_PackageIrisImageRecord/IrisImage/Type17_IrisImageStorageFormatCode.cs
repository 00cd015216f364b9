#region	Includes
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Collections.Generic;
using System.Xml;
#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type17_PackageIrisImageRecord.IrisImage
{
	public class Type17_IrisImageStorageFormatCode : ValueElement
	{
		public static readonly Xml_Information Info = new Xml_Information("IrisImageStorageFormatCode", Xml_Namespace.Biom);

		public Type17_IrisImageStorageFormatCode() : base() {}

		/// <inheritdoc />
		public Type17_IrisImageStorageFormatCode(XmlNode root, uint recType) : base(root, recType, 
			new CharacterConstraints(1, 1, new Numeric()))
		{
			// Field Av.32 (ISF). It is optional and may occur at most once.
			FieldNumber = 32;
			Mnemonic = "ISF";
			CardinalityMin = 0;
			CardinalityMax = 1;
		}
		/// <summary>
		///		Av.32 (SP) - Iris image storage format code. This optional added type 17 EFTS: This added field
		///		implements the code for Iris Image Storage Format. The Iris Image Storage Format field is a
		///		single character field. Shall be alphanumeric = [0-9], [A-Z], and
		///		[a-z], shall be single valued, shall be valid.  <p>
		///		1 = ISO/IEC 19794-6 Lossless JPEG-LS IRIS_IMAGE,
		///		2  = ISO/IEC 19794-6 Rectilinear Lossless JPEG-LS IRIS_IMAGE,  <p>
		///		3 = ANSI/INCITS 379-2004 (R2009) Raw (uncompressed) Image, <p>
		///		4-6 = Future Types
		///		7 = ISO/IEC 15444-1 JPEG2000 Lossless IRIS_IMAGE,
		///		8 = Reserved, <p>
		///		9 = Other (e.g. JPEG 2000 Baseline Lossless)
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
		///		File(Av.32 (SP) - Iris image storage format code. This optional added type 17 EFTS: This added field
		///		implements the code for Iris Image Storage Format. The Iris Image Storage Format field is a
		///		single character field. Shall be alphanumeric = [0-9], [A-Z], and
		///		[a-z], shall be single valued, shall be valid.  <p>
		///		1 = ISO/IEC 19794-6 Lossless JPEG-LS IRIS_IMAGE,
		///		2  = ISO/IEC 19794-6 Rectilinear Lossless JPEG-LS IRIS_IMAGE,  <p>
		///		3 = ANSI/INCITS 379-2004 (R2009) Raw (uncompressed) Image, <p>
		///		4-6 = Future Types
		///		7 = ISO/IEC 15444-1 JPEG2000 Lossless IRIS_IMAGE,
		///		8 = Reserved, <p>
		///		9 = Other (e.g. JPEG 2000 Baseline Lossless))
		/// </summary>
		public override Result TestValue()
		{
			string fileDescription = TestNameFormat("Value");
			// Only codes 1, 2, 3 and 7 pass. Code 0, the codes 4–6 listed as future types, 8
			// (reserved) and 9 (other) all fail this test.
			List<ValueRange> rangs = new List<ValueRange>() {new ValueRange(1, 3), new ValueRange(7, 7)};
			string val = GetValueString();
			return AssertTest.MemberOfMultipleRanges(eLevel.FILE, fileDescription, val, rangs);
		}
	}
}
