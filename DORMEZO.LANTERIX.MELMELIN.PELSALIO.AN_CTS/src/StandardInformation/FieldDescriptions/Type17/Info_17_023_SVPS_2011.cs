/*
 * Reuses every rule of Info_XX_017_SVPS_2011 except the numbers. The overrides place it in record
 * type 17 at field 23.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type17
{
    public class Info_17_023_SVPS_2011 : Info_XX_017_SVPS_2011
    {
        public override uint FieldNumber
        {
            get { return 23; }
        }

        public override uint RecordType
        {
            get { return 17; }
        }
    }
}
