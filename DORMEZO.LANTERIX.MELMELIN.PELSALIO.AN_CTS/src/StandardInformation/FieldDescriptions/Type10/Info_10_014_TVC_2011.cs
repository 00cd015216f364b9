/*
 * Binds the shared TVC description to record type 10, field 14 by passing those two numbers to the
 * base constructor. It also replaces the inherited value rule with a positive-integer range check.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    public class Info_10_014_TVC_2011 : Info_XX_YYY_TVC_2011
    {
        public Info_10_014_TVC_2011()
            : base(10, 14)
        {

        }
        
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The limits go in as the strings "1" and "99999", and the value type is
                // PositiveInteger rather than String.
                return new ValueConstraints(eValueType.PositiveInteger,
                        new InclusiveRange("1", "99999"));
            }
        }
    }
}
