/*
 * Wraps the original system encoding text of one tooth data detail. It is an optional value with
 * no cardinality set here and no extra tests.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.ToothDataDetail
{
  /// <summary>
  /// Registers the description type for XML serialization.
  /// </summary>
  [XmlInclude(typeof(Info_12_010_TOET_2013))]
  public class Type12_OriginalSystemEncodingText_2013 : ValueElement
  {
    /// <summary>
    /// Required for Serialization
    /// </summary>
    public Type12_OriginalSystemEncodingText_2013()
    {
    }

    public Type12_OriginalSystemEncodingText_2013(XElement root, uint recType)
      : base(root, recType)
    {
    }

    /// <summary>
    /// A fresh description instance is returned on every access.
    /// </summary>
    public override ValueDescriptions ValueDescriptions { get { return new Info_12_010_TOET_2013(); } }

    /// <summary>
    /// The parent's Refine compares child names against this key to build this class.
    /// </summary>
    public static readonly Xml_Information Info = new Xml_Information("OriginalSystemEncodingText", Xml_Namespace.Biom);
  }
}
