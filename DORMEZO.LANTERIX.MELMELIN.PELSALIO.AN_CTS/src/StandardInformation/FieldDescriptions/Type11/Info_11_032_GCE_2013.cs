/*
 * Inherits every member from its base class except FieldNumber and RecordType, which these getters
 * fix at 32 and 11 on every read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
    public class Info_11_032_GCE_2013 : Info_XX_998_GCE_2011
    {
        #region Properties

        public override uint FieldNumber
        {
            get { return 32; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        #endregion

    }

}
