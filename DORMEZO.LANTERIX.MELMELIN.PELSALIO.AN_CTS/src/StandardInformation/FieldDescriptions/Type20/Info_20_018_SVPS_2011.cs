/*
 * Adapts the shared Info_XX_017_SVPS_2011 description to record type 20 by passing 20 to its
 * constructor and overriding only the field number, which becomes 18. All other answers, including
 * the record type, come from the base class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type20
{
    public class Info_20_018_SVPS_2011 : Info_XX_017_SVPS_2011
    {
        public Info_20_018_SVPS_2011()
            : base(20)
        { }
        /// <summary>
        /// Field Number:  18
        /// </summary>
        public override uint FieldNumber
        {
            get { return 18; }
        }
    }
}
