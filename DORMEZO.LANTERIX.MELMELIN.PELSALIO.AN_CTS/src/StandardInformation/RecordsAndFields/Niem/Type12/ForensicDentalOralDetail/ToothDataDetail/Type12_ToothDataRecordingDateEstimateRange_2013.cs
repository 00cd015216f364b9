/*
 * Wraps the tooth data recording date estimate range. After the base value checks it adds a date
 * offset check. Its presence is also what triggers the parent's requirement for a recording date.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.NiemCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.ToothDataDetail
{
  /// <summary>
  /// Registers the description type so the serializer can write and read it.
  /// </summary>
  [XmlInclude(typeof(Info_12_010_TDRR_Niem_2013))]
  public class Type12_ToothDataRecordingDateEstimateRange_2013 : ValueElement
  {
    /// <summary>
    /// Required for Serialization
    /// </summary>
    public Type12_ToothDataRecordingDateEstimateRange_2013()
    {
    }

    public Type12_ToothDataRecordingDateEstimateRange_2013(XElement root, uint recType)
      : base(root, recType)
    {
    }

    /// <summary>
    /// A new description object is built on each access.
    /// </summary>
    public override ValueDescriptions ValueDescriptions { get { return new Info_12_010_TDRR_Niem_2013(); } }

    public override void Test()
    {
      // The base value checks run first, before the date offset check.
      base.Test();
      // The helper is given this element itself; this method adds nothing to Results directly.
      ValueContainerTester.AddTestValidDateOffsetNiem(this);
    }

    /// <summary>
    /// The parent matches children against this key, and its conditional rule uses it to find
    /// estimate ranges.
    /// </summary>
    public static readonly Xml_Information Info = new Xml_Information("ToothDataRecordingDateEstimateRange", Xml_Namespace.Biom);
  }
}
