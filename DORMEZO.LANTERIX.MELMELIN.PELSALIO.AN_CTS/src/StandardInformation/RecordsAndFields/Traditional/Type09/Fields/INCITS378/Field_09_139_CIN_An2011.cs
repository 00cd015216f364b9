/*
 * Describes and checks the CIN field of a Type-9 record under the 2011 rules. The constructor
 * copies a parsed TaggedField, sets its metadata and calls RefineInfoItems. That method gives
 * every subfield the same three item descriptions, XCC, YCC and ANGC, in that order. Test checks
 * for 1 to 9 subfields of exactly 3 items each, and only then runs the per-item tests.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.INCITS378 {
  [XmlInclude(typeof(Info_09_139_YCC_2011))]
  [XmlInclude(typeof(Info_09_139_ANGC_2011))]
  [XmlInclude(typeof(Info_09_139_XCC_2011))]
  public class Field_09_139_CIN_An2011 : TaggedField {
    public Field_09_139_CIN_An2011() { }

    public Field_09_139_CIN_An2011(TaggedField baseField)
        : base(baseField) {
      ContentDescription = "M1 Core Information";
      Mnemonic = "CIN";
      Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
      CondCode = eCondition.Dependent;
      // RefineInfoItems is virtual and is called from this constructor, so a derived class's
      // override runs in its place, before the derived constructor body.
      RefineInfoItems();
    }

    /// <summary>
    /// Applies the same limits as the checks in Test, so a change to either 9 must be matched in
    /// the other.
    /// </summary>
    public override bool ProperShape { get { return (1 <= SubFields.Count && SubFields.Count <= 9) && SubFields.ToList().All(sf => sf.InformationItems.Count == 3); } }

    public override void Test() {
      base.Test();
      Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 9)); //CIN R O
      SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 3); //CIN.1, CIN.2, CIN.3 NG
      // Item tests run only on well-formed data, because they rely on three items per subfield.
      if(!ProperShape) return;
      TestInfoItems();
    }

    protected virtual void RefineInfoItems() {
      foreach (var sf in SubFields.ToList()) {
        // Items whose tag is absent keep their generic form and get no specific description.
        if (sf.InfoItemTagPresent(0)) {
          sf.InformationItems[0] = new InformationItem(
              sf.InformationItems[0],
              new Info_09_139_XCC_2011());
        }
        if (sf.InfoItemTagPresent(1)) {
          sf.InformationItems[1] = new InformationItem(
              sf.InformationItems[1],
              new Info_09_139_YCC_2011());
        }
        if (sf.InfoItemTagPresent(2)) {
          sf.InformationItems[2] = new InformationItem(
              sf.InformationItems[2],
              new Info_09_139_ANGC_2011());
        }
      }
    }
  }
}
