/*
 * Represents the capture date field of record type 99's image capture detail. The XElement
 * constructor sets field number 5 and mnemonic BCD, then refines the node at once. Each child
 * whose name matches an entry in ValidSubElements becomes a DateTime element, and every other
 * non-comment child becomes an UndefinedElement tagged with this field's Info.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type99.CBEFFImage.ImageCaptureDetail
{
  using System.Linq;
  using System.Xml.Linq;
  using System.Xml.Serialization;

  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

  // http://www.fbi.dormezo/about-us/cjis/fingerprints_biometrics/ngi/native-cjis-iafis-ebts-v9-1-2014-04-01/view
  [XmlInclude(typeof(UndefinedElement))]
  [XmlInclude(typeof(DateTime))]
  public class Type99_CaptureDate : UTCDateBase
  {
    public static readonly Xml_Information Info = new Xml_Information(
      "CaptureDate",
      Xml_Namespace.Biom);

    public Type99_CaptureDate()
    {
    }

    public Type99_CaptureDate(XElement root, uint recType)
      : base(root, recType)
    {
      // Field number and mnemonic are assigned before Refine, as the last steps of construction.
      FieldNumber = 5;
      Mnemonic = "BCD";
      Refine();
    }

    #region Refine
    /// <summary>
    /// Sealed because the constructor calls it, so no subclass override can run on an object whose
    /// own constructor has not finished.
    /// </summary>
    public sealed override void Refine()
    {
      foreach (var node in RootNode.Elements())
      {
        // ValidSubElements is copied to a list for each child; a child matches when any entry has
        // the same fully qualified name.
        if (ValidSubElements.ToList().Any(vn => vn.FullyQualifiedElementName == node.FullyQualifiedName()))
        {
          Elements.Add(new DateTime(node, RecordType));
        }
        else if (node.FullyQualifiedName() != SharedConstants.CommentId)
        {
          // Passing Info records which field the unexpected child sat under; comment nodes produce
          // no element at all.
          Elements.Add(item: new UndefinedElement(node, Info, RecordType));
        }
      }
    }
    #endregion Refine
  }
}
