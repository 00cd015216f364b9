/*
 * Reuses the shared Field_XX_009 behaviour for record type 15. The wrapping constructor sets
 * Condition to Dependent after the base constructor has run, so this value replaces any condition
 * the base assigns.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using System.Xml.Serialization;



namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields
{
    /// <summary>
    /// (Nb of pixels/unit) Depends on value of (15.008).
    /// </summary>
    public class Field_15_009 : Field_XX_009
    {
        public Field_15_009() : base() {}

        public Field_15_009(Field baseField)
            : base(baseField)
        {
            Condition = eCondition.Dependent;
        }
    }
}
