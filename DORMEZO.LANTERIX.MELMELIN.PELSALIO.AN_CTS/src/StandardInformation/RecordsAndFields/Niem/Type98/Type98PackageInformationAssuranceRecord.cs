/*
 * Represents record type 98 by name and number alone; all parsing and testing behaviour comes from
 * UnsupportedRecord.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type98
{
  using System.Xml.Linq;

  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.UnsupportedRecord;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

  // http://www.fbi.dormezo/about-us/cjis/fingerprints_biometrics/ngi/native-cjis-iafis-ebts-v9-1-2014-04-01/view
  //  records/Type98.xml
  public class Type98PackageInformationAssuranceRecord : UnsupportedRecord
  {

    /// <summary>
    /// Identifies the record by name in the Melmelin namespace, the way the Type 22 record is
    /// matched.
    /// </summary>
    public static Xml_Information Info = new Xml_Information(
            "PackageInformationAssuranceRecord",
            Xml_Namespace.Melmelin);

    /// <summary>
    /// Passed to UnsupportedRecord by the XElement constructor.
    /// </summary>
    public static readonly uint RecType = 98;

    public Type98PackageInformationAssuranceRecord(XElement root)
      : base(root, RecType)
    {
    }

    /// <summary>
    /// Does not call the base constructor that takes a root and a record type.
    /// </summary>
    public Type98PackageInformationAssuranceRecord()
    {
    }

  }
}
