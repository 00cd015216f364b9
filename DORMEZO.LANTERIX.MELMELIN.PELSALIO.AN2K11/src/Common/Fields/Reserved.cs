/*
 * Wraps an already parsed tagged field as a reserved field. The copying constructor relabels it
 * and sets its condition to Reserved. Test records one generic result instead of checking the
 * field's content.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields
{
    public class Reserved : Classes.Tagged.Field
    {
        public Reserved()
            : base() 
        { }

        public Reserved(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Reserved";
            Abbreviation = "Reserved";
            Condition = eCondition.Reserved;
        }

        public override void Test()
        {
            // Only this single result is added, so no character, length or value test runs on the
            // data.
            Results.Add(GenericTests.Reserved());
        }
    }
}
