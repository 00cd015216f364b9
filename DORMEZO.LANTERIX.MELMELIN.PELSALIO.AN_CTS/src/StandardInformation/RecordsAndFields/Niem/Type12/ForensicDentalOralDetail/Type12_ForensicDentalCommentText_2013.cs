/*
 * Wraps the free-text forensic dental comment element of the Biom namespace as a value element
 * tied to its value description, with both constructors passing straight to ValueElement.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.ToothDataDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.TransmittallDentalEncodingSystemInformation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail
{
  /// <summary>
  /// The XmlInclude names the description type returned below so the serializer can handle it. No
  /// cardinality is set, so the ValueElement defaults apply.
  /// </summary>
  [XmlInclude(typeof(Info_12_020_COM_2013))]
  public class Type12_ForensicDentalCommentText_2013 : ValueElement
  {
    public Type12_ForensicDentalCommentText_2013() { }
    public Type12_ForensicDentalCommentText_2013(XElement root, uint recType) : base(root, recType) { }

    /// <summary>
    /// Each read allocates a new Info_12_020_COM_2013, so repeated reads do not return the same
    /// object.
    /// </summary>
    public override ValueDescriptions ValueDescriptions
    {
      get { return new Info_12_020_COM_2013(); }
    }

    /// <summary>
    /// Declared with new so it hides the ValueElement Info; parent code that matches children by
    /// fully qualified name should use this one.
    /// </summary>
    public static readonly new Xml_Information Info = new Xml_Information("ForensicDentalCommentText", Xml_Namespace.Biom);
  }
}
