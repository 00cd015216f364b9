/*
 * Binds the longitude second rules to record type 11, field 32. Only these two numbers are
 * overridden, and all constraints are inherited.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    public class Info_11_032_LGS_2013 : Info_XX_998_LGS_2011
    {
        public override uint FieldNumber { get { return 32; } }
        public override uint RecordType { get { return 11; } }

        public Info_11_032_LGS_2013() : base() { }
    }
}
