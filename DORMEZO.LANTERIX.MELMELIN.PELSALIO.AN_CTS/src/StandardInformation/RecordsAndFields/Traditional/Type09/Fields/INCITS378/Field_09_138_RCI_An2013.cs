/*
 * Types the items of field 9.138 for the 2013 edition and reuses the 2011 field's construction,
 * shape rule and tests. The inherited constructor copies the generic field and calls
 * RefineInfoItems last, and because that call is virtual it runs the override here during base
 * construction. Subfield 0 gets REM, FI1 and FI2, and every later subfield gets CMI, NMN and the
 * 2013 NRC.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ConditionalTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.INCITS378 {
  /// <summary>
  /// Same layout as the 2011 field. Only the NRC description changes to the 2013 version.
  /// </summary>
  [XmlInclude(typeof(Info_09_138_NMN_2011))]
  [XmlInclude(typeof(Info_09_138_CMI_2011))]
  [XmlInclude(typeof(Info_09_138_REM_2011))]
  [XmlInclude(typeof(Info_09_138_FI1_2011))]
  [XmlInclude(typeof(Info_09_138_NRC_2013))]
  [XmlInclude(typeof(Info_09_138_FI2_2011))]
  public class Field_09_138_RCI_An2013 : Field_09_138_RCI_An2011 {
    public Field_09_138_RCI_An2013() { }

    /// <summary>
    /// No body is needed, since the inherited constructor sets the mnemonic and description and
    /// then triggers the typing below.
    /// </summary>
    public Field_09_138_RCI_An2013(TaggedField baseField)
        : base(baseField) { }

    #region Test

    //all fields for 09.138 are the same for 13, except NRC
    protected override void RefineInfoItems() {
      // Returns early on an empty field, so index 0 is only read when a subfield exists.
      if (!SubFields.ToList().Any()) return;
      var sf = SubFields[0];
      // A position is retyped only when its tag is present. Otherwise the generic item stays in
      // place.
      if (sf.InfoItemTagPresent(0)) {
        sf.InformationItems[0] = new InformationItem(
            sf.InformationItems[0],
            new Info_09_138_REM_2011());
      }
      if (sf.InfoItemTagPresent(1)) {
        sf.InformationItems[1] = new InformationItem(
            sf.InformationItems[1],
            new Info_09_138_FI1_2011());
      }
      if (sf.InfoItemTagPresent(2)) {
        sf.InformationItems[2] = new InformationItem(
            sf.InformationItems[2],
            new Info_09_138_FI2_2011());
      }

      // Subfields from index 1 on carry CMI, NMN and NRC. Only NRC uses the 2013 description here.
      for (var i = 1; i < SubFields.Count; i++) {
        sf = SubFields[i];
        if (sf.InfoItemTagPresent(0)) {
          // The inherited NMN value check compares position 1 with position 0 of these subfields,
          // so CMI and NMN must stay at these indexes.
          sf.InformationItems[0] = new InformationItem(
              sf.InformationItems[0],
              new Info_09_138_CMI_2011());
        }
        if (sf.InfoItemTagPresent(1)) {
          sf.InformationItems[1] = new InformationItem(
              sf.InformationItems[1],
              new Info_09_138_NMN_2011());
        }
        if (sf.InfoItemTagPresent(2)) {
          // This is the one line that differs from the 2011 method, so any other change to
          // positions must also be made there.
          sf.InformationItems[2] = new InformationItem(
              sf.InformationItems[2],
              new Info_09_138_NRC_2013());
        }
      }
    }

    #endregion Test
  }
}
