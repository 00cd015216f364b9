/*
 * Adapts the CIN field to the 2013 rules. It keeps all of the 2011 class's metadata, shape rule
 * and tests, and changes only the item descriptions. XCC and YCC use their 2013 versions, while
 * ANGC stays on the 2011 one.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.INCITS378 {
  /// <summary>
  /// ANGC is listed with its 2011 type because the override below still creates that type.
  /// </summary>
  [XmlInclude(typeof(Info_09_139_XCC_2013))]
  [XmlInclude(typeof(Info_09_139_YCC_2013))]
  [XmlInclude(typeof(Info_09_139_ANGC_2011))]
  public class Field_09_139_CIN_An2013 : Field_09_139_CIN_An2011 {
    public Field_09_139_CIN_An2013() { }

    /// <summary>
    /// Needs no body of its own: the base constructor sets the metadata, and its virtual
    /// RefineInfoItems call lands on the override below.
    /// </summary>
    public Field_09_139_CIN_An2013(TaggedField baseField)
        : base(baseField) {
    }

    #region Test

    /// <summary>
    /// Runs during base construction, so it may use only state that the TaggedField copy has set,
    /// not fields initialized by this class.
    /// </summary>
    protected override void RefineInfoItems() {
      foreach (var sf in SubFields.ToList()) {
        if (sf.InfoItemTagPresent(0)) {
          sf.InformationItems[0] = new InformationItem(
              sf.InformationItems[0],
              new Info_09_139_XCC_2013());
        }
        if (sf.InfoItemTagPresent(1)) {
          sf.InformationItems[1] = new InformationItem(
              sf.InformationItems[1],
              new Info_09_139_YCC_2013());
        }
        if (sf.InfoItemTagPresent(2)) {
          sf.InformationItems[2] = new InformationItem(
              sf.InformationItems[2],
              new Info_09_139_ANGC_2011());
        }
      }
    }

    #endregion Test
  }
}
