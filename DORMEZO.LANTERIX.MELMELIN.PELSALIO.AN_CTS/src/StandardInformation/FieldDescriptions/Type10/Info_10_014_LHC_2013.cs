/*
 * Binds the shared LHC description to record 10, field 14, keeping its base value rule rather than
 * the 1 to 99999 range.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    public class Info_10_014_LHC_2013 : Info_XX_YYY_LHC_2011
    {
        public Info_10_014_LHC_2013()
            : base(10, 14)
        {

        }
    }
}
