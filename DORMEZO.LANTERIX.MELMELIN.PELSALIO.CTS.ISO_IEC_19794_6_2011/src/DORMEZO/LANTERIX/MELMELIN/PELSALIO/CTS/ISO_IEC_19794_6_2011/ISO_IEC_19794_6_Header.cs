/*
 * Holds the general header of the record as six fixed fields read in a set order. Parse reads the
 * fields from the data, and SetupAvailableFields lists the same six field types in the same order.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Header;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using fmt = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Header;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011 {
  public class ISO_IEC_19794_6_Header : Header {
    public override void AddXmlElements(XDocument doc, XElement root) { }

    /// <summary>
    /// Length is read again for each field, so every field starts where the fields added before it
    /// end; the order of these lines sets the byte layout.
    /// </summary>
    public override void Parse(byte[] data, ulong index) {
      Fields.Add(new FormatIdentifier(data, index + Length));
      Fields.Add(new VersionNumber(data, index + Length));
      Fields.Add(new RecordLength(data, index + Length));
      Fields.Add(new NumberOfRepresentations(data, index + Length));
      Fields.Add(new CertificationFlag(data, index + Length));
      Fields.Add(new NumberOfEyesRepresented(data, index + Length));
    }

    public override void SetupAvailableFields() {
      AvailableFields.Clear();
      AvailableFields.Add(new FormatIdentifier());
      AvailableFields.Add(new VersionNumber());
      AvailableFields.Add(new RecordLength());
      AvailableFields.Add(new NumberOfRepresentations());
      AvailableFields.Add(new CertificationFlag());
      AvailableFields.Add(new NumberOfEyesRepresented());
    }

    /// <summary>
    /// Runs the base header tests first; the extra step after them adds no results.
    /// </summary>
    public override void Test() {
      base.Test();
      MoreTest();
    }

    private static void MoreTest() { }
  }
}
