/*
 * Keeps all of Info_15_018_FRAP_2011, including its two-digit character rule and record type 15.
 * It replaces only the allowed values and extends the upper range.
 */
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type15
{
    public class Info_15_018_FRAP_2013 : Info_15_018_FRAP_2011
    {
        public override ValueConstraints ValueConstraints
        {
            get
            {
                var values = ListUtilities.GetStringListFromRange(21, 38);
                // The upper range ends at 86 rather than 84, which adds 85 and 86; the low range
                // still starts at 21.
                values.AddRange(ListUtilities.GetStringListFromRange(81, 86));
                return new ValueConstraints(eValueType.PositiveInteger, new MemberOf(values));
            }//get
        }
    }
}
