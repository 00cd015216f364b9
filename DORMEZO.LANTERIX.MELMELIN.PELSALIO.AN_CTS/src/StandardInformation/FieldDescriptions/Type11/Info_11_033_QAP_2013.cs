/*
 * Reuses the QAP description from its base class, places it at record type 11, field 33, and
 * replaces only the value constraint.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{

    public class Info_11_033_QAP_2013 : Info_XX_YYY_QAP_2011
    {
        #region Properties

        public override uint FieldNumber
        {
            get { return 33; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override ValueConstraints ValueConstraints
        {
            // Declares eValueType.Integer but sets the lower bound to "0", so under this range a
            // value such as -1 lies outside it, and 65535 is the largest value inside it.
            get { return new ValueConstraints(eValueType.Integer, new InclusiveRange("0", "65535", false, false)); }
        }

        #endregion

    }

}
