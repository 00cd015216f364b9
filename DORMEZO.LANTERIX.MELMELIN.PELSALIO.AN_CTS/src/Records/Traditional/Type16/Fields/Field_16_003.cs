/*
 * Declares Type-16 field 003 with a description and mnemonic set in its copying constructor and
 * its condition code left Unknown; it overrides neither ProperShape nor Test, so its validation is
 * whatever TaggedField provides.
 */
using System;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type16.Fields
{
    public class Field_16_003 : TaggedField
    {
        public Field_16_003() : base() { }
        public Field_16_003(TaggedField baseField) : base(baseField)
        {
            // Overriden values
            ContentDescription = "User-Defined Image Type";
            Mnemonic = "UDI";
            CondCode = eCondition.Unknown;
        }
    }
}
