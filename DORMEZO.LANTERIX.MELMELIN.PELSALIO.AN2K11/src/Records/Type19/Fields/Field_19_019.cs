/*
 * Declares the Type-19 plantar segment position field by name, abbreviation and an Unknown
 * condition alone. It sets no structure and overrides no test, so nothing beyond the base Field
 * class checks its contents.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type19.Fields
{
    //Friction Ridge - Plantar Segment Position
    public class Field_19_019 : Classes.Tagged.Field
    {
        public Field_19_019() { }
        public Field_19_019(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Friction Ridge - Plantar Segment Position";
            Abbreviation = "FSP";
            Condition = eCondition.Unknown;
        }
    }
}
