/*
 * Wraps the biom SubjectStatusCode element of a type 12 record as a value element. The XmlNode
 * constructor hands the node and record type to ValueElement, and ValueDescriptions supplies
 * Info_12_006_DSC_2013 to describe the allowed values.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.DentalSubjectInformation
{
	/// <summary>
	/// ValueElement Type: N/A
	///	Simple Type: UNKNOWN
	/// </summary>
    [XmlInclude(typeof(StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_006_DSC_2013))]
	public class Type12_SubjectStatusCode_2013 : ValueElement
	{
		public static readonly NiemUtils.Xml_Information Info = new NiemUtils.Xml_Information("SubjectStatusCode", NiemUtils.Xml_Namespace.Biom);

	    public Type12_SubjectStatusCode_2013()
	    {
	    }

	    public Type12_SubjectStatusCode_2013(XmlNode root, uint recType) : base(root, recType)
	    {
	    }

        public override ValueDescriptions ValueDescriptions
        {
            get
            {
                // Builds a fresh description object on each read, so no instance is shared between
                // reads.
                return new StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_006_DSC_2013();
            }
        }
	}
}
