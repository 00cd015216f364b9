/*
 * Wraps four child elements of tooth data in the Biom XML namespace: a recording date built on a
 * capture-date base class, and three value elements. Each type hides the inherited static Info
 * with its own element name, so code that reaches Info through the concrete type gets that
 * element's name. The value elements return their value-description object from ValueDescriptions.
 * The XmlInclude attributes name those description types so XML serialization can handle them.
 * Only the recording date adds a test of its own, and only ToothID pins its cardinality.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.ToothDataDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.ToothDataDetail
{
  public class Type12_ToothDataRecordingDate_2013 : CaptureDateBase
  {
    public Type12_ToothDataRecordingDate_2013() { }
    /// <summary>
    /// The base receives the element and record type along with the mnemonic "TDR", the display
    /// label and the number 10.
    /// </summary>
    public Type12_ToothDataRecordingDate_2013(XElement root, uint recType) : base(root, recType, "TDR", "Tooth Data - Date of Recording", 10) { }

    /// <summary>
    /// Because the field is declared with new, a reference typed as CaptureDateBase still reads the
    /// base Info and not this element name.
    /// </summary>
    public static new readonly Xml_Information Info = new Xml_Information("ToothDataRecordingDate", Xml_Namespace.Biom);

    /// <summary>
    /// Tests accumulate in Results, so the base checks are recorded before the local-date format
    /// check is appended.
    /// </summary>
    public override void Test() 
    {
      base.Test();
      // The false argument goes unchanged to the shared local-date XML test.
      Results.Add(ValueElementTests.TestLocalDateXml(this, false));
    }
  }

  [XmlInclude(typeof(Info_12_010_TICC_2013))]
  public class Type12_ToothIDCertaintyCode_2013 : ValueElement
  {
    public Type12_ToothIDCertaintyCode_2013() { }
    public Type12_ToothIDCertaintyCode_2013(XElement root, uint recType) : base(root, recType) { }

    /// <summary>
    /// Each get builds a new Info_12_010_TICC_2013, so callers that need it repeatedly should hold
    /// on to one instance.
    /// </summary>
    public override ValueDescriptions ValueDescriptions
    {
      get { return new Info_12_010_TICC_2013(); }
    }

    public static readonly new Xml_Information Info = new Xml_Information("ToothIDCertaintyCode", Xml_Namespace.Biom);
  }

  [XmlInclude(typeof(Info_12_010_TID_2013))]
  public class Type12_ToothID_2013 : ValueElement
  {
    /// <summary>
    /// Cardinality is set in both constructors because the XElement constructor chains to base and
    /// not to this one; dropping either assignment leaves that path with whatever the base sets.
    /// </summary>
    public Type12_ToothID_2013()
    {
      CardinalityMin = 1;
      CardinalityMax = 1;
    }

    public Type12_ToothID_2013(XElement root, uint recType) : base(root, recType) 
    {
      CardinalityMin = 1;
      CardinalityMax = 1;
    }

    /// <summary>
    /// Each read builds a fresh Info_12_010_TID_2013.
    /// </summary>
    public override ValueDescriptions ValueDescriptions
    {
      get { return new Info_12_010_TID_2013(); }
    }

    public static readonly new Xml_Information Info = new Xml_Information("ToothID", Xml_Namespace.Biom);
  }

  [XmlInclude(typeof(Info_12_010_TTET_2013))]
  public class Type12_TransmittedToothEncodingText_2013 : ValueElement
  {
    public Type12_TransmittedToothEncodingText_2013() { }
    public Type12_TransmittedToothEncodingText_2013(XElement root, uint recType) : base(root, recType) { }

    public override ValueDescriptions ValueDescriptions
    {
      get { return new Info_12_010_TTET_2013(); }
    }

    public static readonly new Xml_Information Info = new Xml_Information("TransmittedToothEncodingText", Xml_Namespace.Biom);
  }
}
