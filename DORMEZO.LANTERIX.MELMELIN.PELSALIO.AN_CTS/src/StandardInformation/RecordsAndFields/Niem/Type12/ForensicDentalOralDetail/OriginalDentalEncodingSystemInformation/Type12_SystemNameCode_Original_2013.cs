/*
 * Wraps the system name code, a required single child of the original encoding system field. Its
 * value also drives the parent's rule that certain codes need a version text.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.OriginalDentalEncodingSystemInformation
{
  /// <summary>
  /// Makes the description type known to the XML serializer for this element.
  /// </summary>
  [XmlInclude(typeof(Info_12_007_OSNC_2013))]
  public class Type12_SystemNameCode_Original_2013 : ValueElement
  {
    /// <summary>
    /// Required for Serialization
    /// </summary>
    public Type12_SystemNameCode_Original_2013()
    {
      // Both constructors set minimum and maximum to 1, so parsed and deserialized instances
      // agree.
      CardinalityMin = 1;
      CardinalityMax = 1;
    }

    public Type12_SystemNameCode_Original_2013(XElement root, uint recType)
      : base(root, recType)
    {
      // One occurrence exactly; the parent's conditional rule reads only the first one in any
      // case.
      CardinalityMin = 1;
      CardinalityMax = 1;
    }

    public override ValueDescriptions ValueDescriptions
    {
      // A fresh description object is built on every get.
      get { return new Info_12_007_OSNC_2013(); }
    }

    /// <summary>
    /// The parent uses this Info to find the element during parsing and to look up its value in the
    /// OSNC-OSVT rule.
    /// </summary>
    public static readonly Xml_Information Info = new Xml_Information("SystemNameCode", Xml_Namespace.Biom);
  }
}
