/*
 * Represents the SubjectDateRangeText value element of forensic dental subject information. Its
 * value descriptions come from the Info_12_006_DRDE_Niem_2013 class, and its test run adds a NIEM
 * date-time offset check after the base tests.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.NiemCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.Subclasses;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.DentalSubjectInformation
{
	[XmlInclude(typeof(StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_006_DRDE_Niem_2013))]
	// 2012 spec does not have the Biom:SubjectDateRangeText element in the Details element
	public class Type12_SubjectDateRangeText_2013 : ValueElement
	{
		public static readonly Xml_Information Info = new Xml_Information("SubjectDateRangeText", Xml_Namespace.Biom);

		public Type12_SubjectDateRangeText_2013()
		{
		}

		public Type12_SubjectDateRangeText_2013(XmlNode root, uint recType) : base(root, recType)
		{
		}

		public override ValueDescriptions ValueDescriptions
		{
			// Each read builds a new description object instead of returning a cached one.
			get { return new StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_006_DRDE_Niem_2013(); }
		}

		public override void Test()
		{
			base.Test();
			// The date-time offset check is registered only after base.Test has run the general
			// value tests.
			ValueContainerTester.AddTestValidDateTimeOffsetNiem(this);
		}
	}
}
