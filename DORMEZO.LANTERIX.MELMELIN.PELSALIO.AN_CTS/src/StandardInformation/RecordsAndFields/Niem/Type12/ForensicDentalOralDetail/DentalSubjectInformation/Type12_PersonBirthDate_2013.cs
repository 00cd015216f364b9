/*
 * Defines two children of the dental subject information field. The birth date reuses the shared
 * capture date base with its own mnemonic, label and field number, and adds a local date check to
 * the inherited tests. The ethnicity text is a plain value element whose only behaviour is its
 * value description.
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
	public class Type12_PersonBirthDate_2013: NC_2_CTS.CaptureDateBase
	{
		public Type12_PersonBirthDate_2013(){}
		/// <summary>
		/// Passes mnemonic DPBD, the label, and 6, the same number the parent field sets as its
		/// FieldNumber. The parent's Refine supplies the record type it was itself given.
		/// </summary>
		public Type12_PersonBirthDate_2013(XElement root, uint recType) : base(root, recType, "DPBD", "Subject – Person Birth Date", 6) {}

		/// <summary>
		/// Uses the Nc namespace rather than Biom, so the parent's Refine matches PersonBirthDate
		/// only in that namespace.
		/// </summary>
		public readonly static DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("PersonBirthDate", DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.Nc);
		
		public override void Test()
		{
			base.Test();
            // The last contact date makes the same call with false, so both date fields are
            // checked alike. The result goes straight into Results.
            this.Results.Add(Tests.Niem.ValueElementTests.TestLocalDateXml(this, false));
		}
	}
[System.Xml.Serialization.XmlInclude(typeof(FieldDescriptions.Type12.Info_12_006_DPET_2013))]
public class Type12_PersonEthnicityText_2013: Classes.Niem.ElementTypes.ValueElement
{
	public Type12_PersonEthnicityText_2013(){}
	public Type12_PersonEthnicityText_2013(XElement root, uint recType) : base(root, recType) {}

	public readonly static DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("PersonEthnicityText", DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.Nc);
	
	/// <summary>
	/// There is no Test override, so the text is checked only by the inherited tests against this
	/// description.
	/// </summary>
	public override Lib_AN_ValDescs.ValueDescriptions ValueDescriptions { get { return new FieldDescriptions.Type12.Info_12_006_DPET_2013(); } }
	
}
}
