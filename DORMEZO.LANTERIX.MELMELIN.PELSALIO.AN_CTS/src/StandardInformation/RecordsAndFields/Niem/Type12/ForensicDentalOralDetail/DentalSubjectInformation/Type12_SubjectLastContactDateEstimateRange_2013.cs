/*
 * Wraps the Biom-namespace SubjectLastContactDateEstimateRange child of the dental subject
 * information field and adds a date-offset check to its tests. The parent's Refine builds it on a
 * qualified-name match. The parent's Test passes its Info as the dependent item, with the mnemonic
 * DRLC, against the last contact date.
 */
using System.Xml.Linq;
using NC_2_CTS = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using Lib = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using Lib_AN = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using Lib_AN_Val = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using Lib_AN_ValDescs = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using Lib_AN_XML = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using Classes = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using Conds = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals;
using FieldDescriptions = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions;
using Tests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using Type12_2013_01 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12;
using NiemCts = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.NiemCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.DentalSubjectInformation
{
/// <summary>
/// This is the last contact estimate range. The parent only accepts it alongside the last contact
/// date (DRLC with DLCD).
/// </summary>
[System.Xml.Serialization.XmlInclude(typeof(FieldDescriptions.Type12.Info_12_006_DRLC_Niem_2013))]
public class Type12_SubjectLastContactDateEstimateRange_2013: Classes.Niem.ElementTypes.ValueElement
{
	/// <summary>
	/// This parameterless form is for XmlSerializer, and it reads no XML.
	/// </summary>
	public Type12_SubjectLastContactDateEstimateRange_2013(){}
	/// <summary>
	/// The node and record type go straight to ValueElement.
	/// </summary>
	public Type12_SubjectLastContactDateEstimateRange_2013(XElement root, uint recType) : base(root, recType) {}

	/// <summary>
	/// The parent uses this Info in two places. It drives the name match in Refine, and it is the
	/// first, dependent argument in the DRLC check.
	/// </summary>
	public readonly static DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("SubjectLastContactDateEstimateRange", DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.Biom);
	
	/// <summary>
	/// A new DRLC description is returned on every get.
	/// </summary>
	public override Lib_AN_ValDescs.ValueDescriptions ValueDescriptions { get { return new FieldDescriptions.Type12.Info_12_006_DRLC_Niem_2013(); } }
	public override void Test()
	{
		// The base checks are called first, and the offset check follows.
		base.Test();
		// The range is checked as a date offset, the same as the birth date estimate range.
		Classes.Niem.NiemCts.ValueContainerTester.AddTestValidDateOffsetNiem(this);
	}
	
}
}
