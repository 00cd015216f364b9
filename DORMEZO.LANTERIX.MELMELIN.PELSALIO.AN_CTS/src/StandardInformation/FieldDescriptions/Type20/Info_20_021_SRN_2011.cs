/*
 * Reuses the shared Info_XX_997_SRN_2011 description for record type 20 by calling its
 * parameterless constructor and overriding only the field number, set to 21, and the record type,
 * set to 20. The character rules, condition, mnemonic and value rules all come from the base
 * class.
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
    /// Type-20 SRN
    /// </summary>
    public class Info_20_021_SRN_2011 : Info_XX_997_SRN_2011
    {
        public Info_20_021_SRN_2011()
            : base()
        { }
        /// <summary>
        /// Field Number: 21
        /// </summary>
        public override uint FieldNumber
        {
            get { return 21; }
        }
        /// <summary>
        /// Record Type:  20
        /// </summary>
        public override uint RecordType
        {
            get { return 20; }
        }
    }
}
