using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.PositionDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type20
{
    /// <summary>
    /// Describes field 20.014 in its FDN form. It is dependent and shares record type 20 and field
    /// number 14 with the other field-14 classes, which differ by mnemonic.
    /// </summary>
    public class Info_20_014_FDN_2011 : ValueDescriptions
    {
        /// <summary>
        /// Gets the CharFormat that defines the value's character constraints for the field.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Allows 1 to 200 Unicode characters. An empty value falls below the minimum size,
                // and a 201-character value exceeds the maximum.
                return new CharacterConstraints(MinSize: 1,
                                                MaxSize: 200,
                                                CharacterType: new Unicode());
            }
        }

        /// <summary>
        /// Gets the ValueConstraints that defines the value's constraints, if any, beyond its character constraints.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // This is typed as a plain string with an Opaque test. No table, range or pattern
                // is given for it, so length and character set are the rules stated here.
                return new ValueConstraints(eValueType.String,
                                            new Opaque());
            }
        }

        /// <summary>
        /// Gets the field's twoDigitFieldMneumonic.
        /// </summary>
        public override string Mnemonic { get { return "FDN"; } }

        /// <summary>
        /// Gets the field's Condition Code (1: Mandatory, 2: Conditional, 3: Dependent, 4: Optional).
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Dependent; } }

        /// <summary>
        /// Gets the field's content description.
        /// </summary>
        public override string ContentDescription { get { return "Radio Tranmission Format Description"; } }

        /// <summary>
        /// Gets the Field Number
        /// </summary>
        public override UInt32 FieldNumber { get { return 14; } }

        /// <summary>
        /// Gets the Record Type
        /// </summary>
        public override UInt32 RecordType { get { return 20; } }
    }
}
