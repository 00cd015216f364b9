/*
 * Defines the capture resolution code, field 5 (ISR), of the Type 04 high-resolution grayscale
 * image record, held as a single numeric character and accepted only when it is one of the codes 0
 * or 1.
 */
using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.ImageCaptureDetail.CaptureResolutionCode
{
	#region classes
	public class Type04_CaptureResolutionCode : ValueElement
	{
		#region constructors (2)
		/// <summary>
		/// Gives XmlSerializer the public parameterless constructor it requires; it sets no field
		/// number or mnemonic.
		/// </summary>
		public Type04_CaptureResolutionCode()
		{
		}

		public Type04_CaptureResolutionCode(XmlNode root, uint recType)
			: base(
				root,
				recType,
				new CharacterConstraints(
					1,
					1,
					new Numeric())
			)
		{
			FieldNumber = 5;
			Mnemonic = "ISR";
		}
		#endregion constructors

		#region methods (2)
		public static readonly Xml_Information Info = new Xml_Information("CaptureResolutionCode", Xml_Namespace.Biom);
		public override void Test()
		{
			base.Test();
		}

		protected override Result TestValue()
		{
			string name = TestNameFormat(ValueTitle);
			// Only the codes 0 and 1 are listed, so a value such as 2 fails the level 1 membership
			// check.
			List<string> enumerations = new List<string> { "0", "1" };

			return AssertTest.MemberOf(Library.Enumerations.eLevel.L1, name, GetValueString(AllowWhiteSpace), enumerations.ToArray());
		}
		#endregion methods

	} // end class
	#endregion classes

}
