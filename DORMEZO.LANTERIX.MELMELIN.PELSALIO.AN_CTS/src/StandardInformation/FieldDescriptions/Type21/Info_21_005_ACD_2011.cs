/*
 * Builds the record type 21 ACD description on the shared Info_XX_005_2011 base, overriding the
 * condition (Dependent), the content description, the mnemonic and the record type. FieldNumber is
 * not overridden, so the number comes from the base class, as do the character and value
 * constraints. No constructor is declared, so the base's parameterless constructor runs.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type21
{
    /// <summary>
    /// Type-21 ACD
    /// </summary>
    public class Info_21_005_ACD_2011 : Info_XX_005_2011
    {
        public override Library_AN.Enumerations.eCondition CondCode
        {
            get { return Library_AN.Enumerations.eCondition.Dependent; }
        }
        /// <summary>
        /// ContentDescription: Associated Context
        /// </summary>
        public override string ContentDescription
        {
            get { return "Associated Context"; }
        }
        /// <summary>
        /// Mnemonic: ACD
        /// </summary>
        public override string Mnemonic
        {
            get { return "ACD"; }
        }
        /// <summary>
        /// Record Type: 21
        /// </summary>
        public override uint RecordType
        {
            get { return 21; }
        }
    }
}
