/*
 * Defines the last contact date and the status code children of the dental subject information
 * field. The date reuses the capture date base with mnemonic DLCD and adds the same local date
 * check as the birth date. The status code is a plain value element. It is the one child the
 * parent lists as mandatory, and the parent compares its value with D for the estimated death date
 * rule.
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
	public class Type12_SubjectLastContactDate_2013 : NC_2_CTS.CaptureDateBase
	{
		public Type12_SubjectLastContactDate_2013(){}
		/// <summary>
		/// Passes mnemonic DLCD, its label and field number 6 to the base, matching the parent's
		/// FieldNumber.
		/// </summary>
		public Type12_SubjectLastContactDate_2013(XElement root, uint recType) : base(root, recType, "DLCD", "Subject – Last Contact Date", 6) {}

		public readonly static DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("SubjectLastContactDate", DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.Biom);
		
		public override void Test()
		{
			base.Test();
            // Adds the local date check result to Results after the inherited checks. The parent
            // also pairs this date with its estimate range, DRLC.
            this.Results.Add(Tests.Niem.ValueElementTests.TestLocalDateXml(this, false));
		}
	}
[System.Xml.Serialization.XmlInclude(typeof(FieldDescriptions.Type12.Info_12_006_DSC_2013))]
public class Type12_SubjectStatusCode_2013: Classes.Niem.ElementTypes.ValueElement
{
	public Type12_SubjectStatusCode_2013(){}
	public Type12_SubjectStatusCode_2013(XElement root, uint recType) : base(root, recType) {}

	/// <summary>
	/// The parent names this Info in MandatoryElements, so changing the name or namespace changes
	/// which element counts as the required one.
	/// </summary>
	public readonly static DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("SubjectStatusCode", DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.Biom);
	
	/// <summary>
	/// Supplies the description used by the inherited value checks. The class has no Test override,
	/// so the comparison with D happens only in the parent.
	/// </summary>
	public override Lib_AN_ValDescs.ValueDescriptions ValueDescriptions { get { return new FieldDescriptions.Type12.Info_12_006_DSC_2013(); } }
	
}
}
