using System;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type98.Fields
{
    /// <summary>
    /// NGI field that specifies the version of this specification to which a Type-98 record version reported in field 98.903 conforms; this allows for receivers to handle both initial versions and revisions.
    /// </summary>
    public class Field_98_901 : TaggedField
    {
        /// <summary>
        /// Parameterless form keeps base defaults.
        /// </summary>
        public Field_98_901() : base() { }
        public Field_98_901(TaggedField baseField) : base(baseField)
        {
            // Overriden values
            ContentDescription = "Audit Revision Number";
            Mnemonic = "ARN";
            // Unknown condition code and no Test override; only base checks apply to this field.
            CondCode = eCondition.Unknown;
        }
    }
}
