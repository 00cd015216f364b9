/*
 * Names the Type-18 profile storage date field, sets its abbreviation and marks its condition
 * Unknown. It declares no structure and no checks of its own, so validation falls back to the base
 * Field class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type18.Fields
{
    //Profile Storage Date
    public class Field_18_014 : Classes.Tagged.Field
    {
        public Field_18_014() { }
        public Field_18_014(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Profile Storage Date";
            Abbreviation = "PSD";
            Condition = eCondition.Unknown;
        }
    }
}
