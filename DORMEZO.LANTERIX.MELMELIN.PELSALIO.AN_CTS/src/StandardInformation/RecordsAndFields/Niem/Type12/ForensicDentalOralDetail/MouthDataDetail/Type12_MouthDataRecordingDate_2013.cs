/*
 * Models one recording date inside the mouth data. It is built on a shared capture-date base class
 * and adds a single local-date check after whatever checks the base runs.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.MouthDataDetail
{
  public class Type12_MouthDataRecordingDate_2013 : Common.Simple.CaptureDateBase
  {
    /// <summary>
    /// Required for Serialization
    /// </summary>
    public Type12_MouthDataRecordingDate_2013()
    {
    }

    /// <summary>
    /// Hands the XML node and record type to the base, along with the fixed code "MDR", a display
    /// label and a number.
    /// </summary>
    public Type12_MouthDataRecordingDate_2013(XElement root, uint recType)
      : base(root, recType, "MDR", "Mouth Data - Date of Recording", 11)
    {
    }

    public override void Test()
    {
      // The base checks run first, so their results come before the date check in Results.
      base.Test();
      // The date check on this element returns one result, and that result is added directly to
      // the shared Results list.
      Results.Add(ValueElementTests.TestLocalDateXml(this, false));
    }

    /// <summary>
    /// The parent matches a child node against this name and namespace before it builds this class
    /// for that node.
    /// </summary>
    public static readonly Xml_Information Info = new Xml_Information("MouthDataRecordingDate", Xml_Namespace.Biom);
  }
}
