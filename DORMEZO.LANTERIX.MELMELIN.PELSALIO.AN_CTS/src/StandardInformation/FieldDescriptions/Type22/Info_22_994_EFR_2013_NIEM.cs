/*
 * Reuses every member of Info_XX_994_EFR_2013 and only pins RecordType to 22, so all other field
 * rules follow the base class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type22
{
    public class Info_22_994_EFR_2013_Niem : Info_XX_994_EFR_2013
    {
        public override uint RecordType
        {
            get { return 22; }
        }
    }
}
