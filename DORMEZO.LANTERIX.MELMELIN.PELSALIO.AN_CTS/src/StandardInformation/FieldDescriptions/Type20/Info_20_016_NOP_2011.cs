/*
 * Reuses the shared Info_XX_YYY_NOP_2011_Min3 description for record type 20 and changes only
 * three answers: the condition becomes Dependent, the field number 16 and the record type 20.
 * Every other property, including the character and value constraints, comes from the base class.
 * No constructor is declared, so the implicit default calls the base's parameterless one.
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
    /// Type-20 NOP
    /// </summary>
    public class Info_20_016_NOP_2011 : Info_XX_YYY_NOP_2011_Min3
    {
        public override Library_AN.Enumerations.eCondition CondCode
        {
            get { return Library_AN.Enumerations.eCondition.Dependent; }
        }
        /// <summary>
        /// Field Number: 16
        /// </summary>
        public override uint FieldNumber
        {
            get { return 16; }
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
