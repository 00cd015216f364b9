/*
 * Reuses the shared BVC description by passing 10 and 14 to its base constructor; every rule comes
 * from the base.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    public class Info_10_014_BVC_2013 : Info_XX_YYY_BVC_2011
    {
        public Info_10_014_BVC_2013() : base(10, 14) { }
    }
}
