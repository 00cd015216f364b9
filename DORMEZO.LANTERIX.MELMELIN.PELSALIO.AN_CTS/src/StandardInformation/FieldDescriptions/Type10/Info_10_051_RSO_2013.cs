/*
 * Binds the shared RSO 2013 description to record type 10 by overriding only the field number, 51,
 * and the record type, 10. Every other member comes from the base class. The RSM and RSU
 * descriptions also use field 51, so the three differ only through their base classes.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    public class Info_10_051_RSO_2013 : Info_XX_YYY_RSO_2013
    {
        public override uint FieldNumber
        {
            get { return 51; }
        }

        public override uint RecordType
        {
            get { return 10; }
        }
    }
}
