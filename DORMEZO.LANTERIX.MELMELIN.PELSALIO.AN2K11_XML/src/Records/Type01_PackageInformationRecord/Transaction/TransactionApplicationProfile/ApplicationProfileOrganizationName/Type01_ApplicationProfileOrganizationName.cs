/*
 * Models the application profile organization name field of the Type 01 package information record
 * as a value element. It binds the element to field 16 with mnemonic APO and checks its text with
 * the shared opaque-value test.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionApplicationProfile.ApplicationProfileOrganizationName
{
	#region classes
	public class Type01_ApplicationProfileOrganizationName : ValueElement
	{
		#region constructors (2)

		public Type01_ApplicationProfileOrganizationName()
		{
		}

		/// <summary>
		/// Parses the field from root, then pins RecordType to the Type 01 record constant, so the
		/// recType argument does not decide the RecordType left on this object.
		/// </summary>
		public Type01_ApplicationProfileOrganizationName(XmlNode root, uint recType)
			: base(
				root,
				recType,
				new CharacterConstraints(
					1,
					null,
					new AsciiPrintable())
			)
		{
			RecordType = Type01PackageInformationRecord.RecType;
			FieldNumber = 16;
			Mnemonic = "APO";
		}

		#endregion constructors

		#region methods (1)

		/// <summary>
		/// Element name and Biom namespace that identify this field; containers such as
		/// Type99_ImageCaptureDetail compare a child node's name with an Info's
		/// FullyQualifiedElementName to pick the class.
		/// </summary>
		public static readonly Xml_Information Info = new Xml_Information("ApplicationProfileOrganizationName", Xml_Namespace.Biom);

		// protected methods (1)

		protected override Result TestValue()
		{
			return ValueElementTests.TestOpaqueValue(this, "");
		}

		#endregion methods

	} // end class
	#endregion classes

}
