/*
 * Describes a field whose only accepted value is the string "P". The record type is fixed at 17
 * and the caller supplies the field number.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type17.Common
{
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints;

    public class Info_17_XXX_BYC_2011 : Info_XX_YYY_BYC_2011
    {
        public Info_17_XXX_BYC_2011()
        {
        }

        /// <summary>
        /// Passes 17 and the caller's fieldNumber to the base constructor. The parameterless
        /// overload above relies on the base's parameterless constructor instead.
        /// </summary>
        public Info_17_XXX_BYC_2011(uint fieldNumber)
            : base(17, fieldNumber)
        {
        }

        public override ValueConstraints ValueConstraints
        {
            // Equals here is a value-test type created with new, not object.Equals. A fresh
            // constraint is built on every read.
            get { return new ValueConstraints(eValueType.String, new Equals("P")); }
        }
    }
}
