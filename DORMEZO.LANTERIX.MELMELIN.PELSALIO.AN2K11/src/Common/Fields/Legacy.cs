/*
 * Turns an existing field into a legacy field with a fixed name, abbreviation and unknown
 * condition, and tests it with the shared legacy check.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields
{
    public class Legacy : Field
    {
        public Legacy()
            : base()
        {

        }
        /// <summary>
        /// The base constructor runs first, so these labels replace any it set; the parameterless
        /// constructor leaves them unset.
        /// </summary>
        public Legacy(Field baseField) : base(baseField)
        {
            Name = "Legacy Field";
            Abbreviation = "Legacy";
            Condition = eCondition.Unknown;
        }

        public override void Test()
        {
            Results.Add(GenericTests.Legacy());
        }

    }
}
