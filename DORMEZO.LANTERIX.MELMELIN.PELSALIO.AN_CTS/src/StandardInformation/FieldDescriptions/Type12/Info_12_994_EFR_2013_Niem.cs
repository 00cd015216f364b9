using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12
{/// <summary>
    ///  Field Number 12.994 - CIC External File Reference
    /// </summary>
    /// <summary>
    /// This class contains all of the information for the Niem XML EFR field.
    /// 1.1.4874 2014/05/27
    /// </summary>
    public class Info_12_994_EFR_2013_Niem : Info_XX_994_EFR_2013
    {
        /// <summary>
        /// This is the only change from the common EFR description. The record type is fixed at 12
        /// whichever constructor is used.
        /// </summary>
        public override uint RecordType
        {
            get { return 12; }
        }
    }

}
