/*
 * Wraps a contact information description text under the forensic dental setting namespace. It is
 * a value element with its own description and no extra checks. It is not among the children that
 * the dental subject information field recognises, and its Info uses the Nc namespace.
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
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.ForensicDentalSetting
{
/// <summary>
/// Registers Info_12_003_FOPC_2013 for XmlSerializer. This is the same type that ValueDescriptions
/// returns.
/// </summary>
[System.Xml.Serialization.XmlInclude(typeof(FieldDescriptions.Type12.Info_12_003_FOPC_2013))]
public class Type12_ContactInformationDescriptionText_2013: Classes.Niem.ElementTypes.ValueElement
{
	public Type12_ContactInformationDescriptionText_2013(){}
	public Type12_ContactInformationDescriptionText_2013(XElement root, uint recType) : base(root, recType) {}

	/// <summary>
	/// Uses the Nc namespace rather than Biom. Any matching on fully qualified names has to use
	/// this exact pair.
	/// </summary>
	public readonly static DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("ContactInformationDescriptionText", DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.Nc);
	
	/// <summary>
	/// Returns a new description object per read. With no Test override, the inherited checks use
	/// it.
	/// </summary>
	public override Lib_AN_ValDescs.ValueDescriptions ValueDescriptions { get { return new FieldDescriptions.Type12.Info_12_003_FOPC_2013(); } }
	
}
}
