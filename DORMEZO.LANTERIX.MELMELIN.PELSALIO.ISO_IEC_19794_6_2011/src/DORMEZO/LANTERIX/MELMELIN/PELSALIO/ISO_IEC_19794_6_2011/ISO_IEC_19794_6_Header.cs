/*
 * Describes the fixed header of an iris record as an ordered set of six field objects.
 * SetupAvailableFields fills the template list used to create fields, Parse reads each field from
 * a byte buffer into Fields, and Test runs the inherited conformance checks. The same six field
 * types appear in the XmlInclude list, the template list and the parse sequence, so adding a
 * header field means changing all three.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011
{
	/// <summary>
	/// XmlInclude registers each concrete field type with XmlSerializer, so fields held through
	/// their base type can still be serialized and read back.
	/// </summary>
	[XmlInclude( typeof( DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011.Fields.Header.RecordLength ) )]
	[XmlInclude( typeof( DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011.Fields.Header.CertificationFlag ) )]
	[XmlInclude( typeof( DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011.Fields.Header.NumberOfEyesRepresented ) )]
	[XmlInclude( typeof( DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011.Fields.Header.NumberOfRepresentations ) )]
	[XmlInclude( typeof( DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011.Fields.Header.FormatIdentifier ) )]
	[XmlInclude( typeof( DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011.Fields.Header.VersionNumber ) )]
	public class ISO_IEC_19794_6_Header : Header
	{
		private void MoreTest()
		{
		}

		//This method is called to setup the list of fields that can be created for this header.
		public override void SetupAvailableFields()
		{
			// Clearing first means a second call rebuilds the list instead of appending a
			// duplicate set.
			AvailableFields.Clear();
			AvailableFields.Add(new Fields.Header.FormatIdentifier());
			AvailableFields.Add( new Fields.Header.VersionNumber() );
			AvailableFields.Add( new Fields.Header.RecordLength() );
			AvailableFields.Add(new Fields.Header.NumberOfRepresentations());
			AvailableFields.Add(new Fields.Header.CertificationFlag());
			AvailableFields.Add(new Fields.Header.NumberOfEyesRepresented());
			
		}

		/// <summary>
		/// Each field constructor is handed the full buffer together with index plus base.Length,
		/// and Parse does nothing with the resulting fields beyond appending them.
		/// </summary>
		public override void Parse( Byte[] data, ulong index )
		{
			// The fields are added in the order that they appear in the header.
			Fields.Add(new Fields.Header.FormatIdentifier(data, index + base.Length));
			Fields.Add( new Fields.Header.VersionNumber( data, index + base.Length ) );
			Fields.Add( new Fields.Header.RecordLength( data, index + base.Length ) );
			Fields.Add(new Fields.Header.NumberOfRepresentations(data, index + base.Length));
			Fields.Add(new Fields.Header.CertificationFlag(data, index + base.Length));
			Fields.Add(new Fields.Header.NumberOfEyesRepresented(data, index + base.Length));
			
		}

		public override void AddXmlElements( XmlDocument doc, XmlElement root )
		{
		}

		//this method is called to perform the conformance tests.
		public override void Test()
		{
			base.Test();
			MoreTest();
		}
	}
}
