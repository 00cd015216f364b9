/*
 * Adapts the shared Info_XX_YYY_ICDR_2013 description to record type 20 by fixing the condition to
 * Optional, the field number to 22 and the record type to 20. No constructor is declared, so the
 * implicit default calls the base's parameterless one. The mnemonic, description and constraints
 * are inherited unchanged.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type20
{
    /// <summary>
    /// Type-20 ICDR
    /// </summary>
    public class Info_20_022_ICDR_2013 : Info_XX_YYY_ICDR_2013
    {
        public override Library_AN.Enumerations.eCondition CondCode
        {
            get { return Library_AN.Enumerations.eCondition.Optional; }
        }
        /// <summary>
        /// Field Number: 22
        /// </summary>
        public override uint FieldNumber
        {
            get { return 22; }
        }
        /// <summary>
        /// Record Type: 20
        /// </summary>
        public override uint RecordType
        {
            get { return 20; }
        }
    }
}
