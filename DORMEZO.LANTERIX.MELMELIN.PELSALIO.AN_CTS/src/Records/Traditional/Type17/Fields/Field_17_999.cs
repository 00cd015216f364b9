/*
 * Declares two Type-17 fields that inherit all structure and tests from shared base classes.
 * Field_17_999 replaces only the content description, and Field_17_009 replaces only the condition
 * code with Dependent. Both assignments run after the base copy constructor, so they override what
 * it set.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    public class Field_17_999 : Field_XX_999
    {
        public Field_17_999()
        {
        }

        public Field_17_999(TaggedField baseField)
            : base(baseField)
        {
            // Only the description changes; mnemonic, condition and tests come from Field_XX_999.
            ContentDescription = "Iris Image Data";
        }
    }

    public class Field_17_009 : Field_XX_009
    {
        public Field_17_009()
        {
        }

        public Field_17_009(TaggedField baseField)
            : base(baseField)
        {
            CondCode = eCondition.Dependent;
        }
    }
}
