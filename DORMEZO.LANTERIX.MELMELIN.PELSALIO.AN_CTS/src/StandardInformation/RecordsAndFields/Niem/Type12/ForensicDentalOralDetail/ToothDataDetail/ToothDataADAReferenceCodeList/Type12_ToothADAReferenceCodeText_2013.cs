/*
 * Wraps one reference code text inside the tooth data reference code list. It must appear at least
 * once and has no fixed upper count.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.ToothDataDetail.ToothDataADAReferenceCodeList
{
  /// <summary>
  /// Registers the description type for XML serialization of this element.
  /// </summary>
  [XmlInclude(typeof(Info_12_010_TARC_Niem_2013))]
  public class Type12_ToothADAReferenceCodeText_2013 : ValueElement
  {
    /// <summary>
    /// Required for Serialization
    /// </summary>
    public Type12_ToothADAReferenceCodeText_2013()
    {
      // The minimum is 1, and the maximum is left null instead of a number, unlike the 1..1
      // siblings.
      CardinalityMin = 1;
      CardinalityMax = null;
    }

    public Type12_ToothADAReferenceCodeText_2013(XElement root, uint recType)
      : base(root, recType)
    {
      // These are the same bounds as the parameterless constructor, so parsed and deserialized
      // objects match.
      CardinalityMin = 1;
      CardinalityMax = null;
    }

    /// <summary>
    /// Each get builds a new description instance.
    /// </summary>
    public override ValueDescriptions ValueDescriptions { get { return new Info_12_010_TARC_Niem_2013(); } }

    /// <summary>
    /// Local name "ADAReferenceCodeText" differs from the class name; the parent's Refine matches
    /// this string, not the class name.
    /// </summary>
    public static readonly Xml_Information Info = new Xml_Information("ADAReferenceCodeText", Xml_Namespace.Biom);
  }
}
