/*
 * Reuses every rule of Info_XX_016_SHPS_2011 and only places it in record type 17 at field number
 * 22, through the two overrides below.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type17
{
    public class Info_17_022_SHPS_2011 : Info_XX_016_SHPS_2011
    {
        public override uint FieldNumber
        {
            get { return 22; }
        }

        public override uint RecordType
        {
            get { return 17; }
        }
    }
}
