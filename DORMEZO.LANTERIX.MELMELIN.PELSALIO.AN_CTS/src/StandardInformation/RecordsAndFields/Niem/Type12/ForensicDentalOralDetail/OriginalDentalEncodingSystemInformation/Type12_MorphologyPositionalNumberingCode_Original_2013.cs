/*
 * Wraps one coded value element whose allowed values are supplied by a separate description class.
 * It sets no cardinality and has no tests beyond those of the base value element, unlike several
 * of its sibling elements.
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
  /// Registers the description type with the XML serializer, so instances that carry it can be
  /// written and read back.
  /// </summary>
  [XmlInclude(typeof(Info_12_007_OMPN_2013))]
  public class Type12_MorphologyPositionalNumberingCode_Original_2013 : ValueElement
  {
    /// <summary>
    /// Required for Serialization
    /// </summary>
    public Type12_MorphologyPositionalNumberingCode_Original_2013()
    {
    }

    public Type12_MorphologyPositionalNumberingCode_Original_2013(XElement root, uint recType)
      : base(root, recType)
    {
    }

    public override ValueDescriptions ValueDescriptions
    {
      // A new description object is built on every read; nothing is cached between calls.
      get { return new Info_12_007_OMPN_2013(); }
    }

    /// <summary>
    /// The parent's Refine compares each child's fully qualified name with this value to decide
    /// whether to build this class.
    /// </summary>
    public static readonly Xml_Information Info = new Xml_Information("MorphologyPositionalNumberingCode", Xml_Namespace.Biom);
  }
}
