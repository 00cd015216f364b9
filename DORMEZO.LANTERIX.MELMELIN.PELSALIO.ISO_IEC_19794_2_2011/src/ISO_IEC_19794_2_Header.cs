/*
 * Builds the record header from five fields in one fixed order, both when parsing and when listing
 * the fields that can be added. It also registers each field type for XML serialization.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.Fields.Header;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011
{
	/// <summary>
	/// XmlInclude lets XmlSerializer recognise these Field subclasses where the base type is
	/// declared.
	/// </summary>
	[XmlInclude(typeof (FormatIdentifier))]
	[XmlInclude(typeof (NumberofFingerRepresentations))]
	[XmlInclude(typeof (DeviceCertificationFlag))]
	[XmlInclude(typeof(VersionNumber))]
	[XmlInclude(typeof(LengthofRecord))]
	public class ISO_IEC_19794_2_Header : Header
	{
		public override void Test()
		{
			base.Test();
			MoreTest();
		}

		public override void  SetupAvailableFields()
		{
			// Clearing first keeps repeated calls from listing any field twice.
			AvailableFields.Clear();
			AvailableFields.Add(new FormatIdentifier());
			AvailableFields.Add(new VersionNumber());
			AvailableFields.Add(new LengthofRecord());
			AvailableFields.Add(new NumberofFingerRepresentations());
			AvailableFields.Add(new DeviceCertificationFlag());
		}

		public override void Parse(byte[] data, ulong index)
		{
			// Each field is parsed at index plus Length, and Length is read again before each
			// construction. So the order of these Add calls is the order in which the fields are
			// read from the data.
			Fields.Add(new FormatIdentifier(data, index + Length));
			Fields.Add(new VersionNumber(data, index + Length));
			Fields.Add(new LengthofRecord(data, index + Length));
			Fields.Add(new NumberofFingerRepresentations(data, index + Length));
			Fields.Add(new DeviceCertificationFlag(data, index + Length));
		}

		public override void AddXmlElements(XmlDocument doc, XmlElement root)
		{
		}

		private void MoreTest()
		{
		}
	}
}
