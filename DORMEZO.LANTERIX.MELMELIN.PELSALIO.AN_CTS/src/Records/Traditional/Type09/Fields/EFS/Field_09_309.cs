using System;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    /// <summary>
    /// This mandatory (when the encoded fingerprint feature image is present in the Type-9 record) field specifies the method for encoding the fingerprint ridge quality map information in the Type-9 record.
    /// </summary>
    public class Field_09_309 : TaggedField
    {
        /// <summary>
        /// Parameterless form keeps base defaults and is used when no parsed field is available.
        /// </summary>
        public Field_09_309() : base() { }
        public Field_09_309(TaggedField baseField) : base(baseField)
        {
            // Overriden values
            ContentDescription = "Ridge Quality Map Format";
            Mnemonic = "RQF";
            // Unknown condition code and no Test override, so only the base field checks apply.
            CondCode = eCondition.Unknown;
        }
    }
}
