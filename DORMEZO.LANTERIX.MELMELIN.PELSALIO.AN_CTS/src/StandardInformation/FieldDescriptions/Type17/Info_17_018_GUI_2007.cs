/*
 * Gives the rules for record type 17, field 18, mnemonic GUI: an optional string of exactly
 * sixteen hexadecimal characters with an Opaque value test. Properties return constants or newly
 * built constraint objects, so nothing is shared between reads.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type17
{
    using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints;
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints;

    /// <summary>
    /// GUI - Global Unique Identifier
    /// </summary>
    public class Info_17_018_GUI_2007 : ValueDescriptions
    {
        /// <summary>
        /// Exactly 16 characters, each of which must pass the Hexadecimal character check; no
        /// shorter or longer value is accepted.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(16, 16, new Hexadecimal()); }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // An Opaque test is passed where other fields use a list, range or table. So the
                // only content rule this class states is the sixteen-hex-character format, which a
                // value such as "0123456789ABCDEF" meets.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override string Mnemonic
        {
            get { return "GUI"; }
        }

        public override eCondition CondCode
        {
            // Optional, unlike the mandatory ELR, CGA, IHO, IST and IVO fields.
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Global Unique Identifier"; }
        }

        public override uint FieldNumber
        {
            get { return 18; }
        }

        public override uint RecordType
        {
            get { return 17; }
        }
    }
}
