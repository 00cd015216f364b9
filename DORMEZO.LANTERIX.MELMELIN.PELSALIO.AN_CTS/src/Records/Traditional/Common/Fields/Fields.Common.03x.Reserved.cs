/*
 * Tagged field for a reserved field number: built from a parsed field, it relabels that field as
 * Reserved with a Reserved condition code, and its test adds the generic Reserved result without
 * looking at the content.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TaggedTest;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tags;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    public class Reserved : TaggedField
    {
        public Reserved()
        {
        }

        /// <summary>
        /// The parameterless constructor sets none of these labels, so only fields built through
        /// this one report as Reserved.
        /// </summary>
        public Reserved(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Reserved";
            Mnemonic = "Reserved";
            CondCode = eCondition.Reserved;
        }

        public override void Test()
        {
            Results.Add(Classes.Traditional.TraditionalCts.GenericTester.Reserved());
        }
    }
}
