/*
 * Describes field 4 of record type 9 as a single alphabetic character whose value must be one of
 * two listed letters. Like the other descriptions in this folder, it holds no state. Each getter
 * returns a freshly built constraint object or a constant.
 */
using System;
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_004_FMT_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            // Exactly one alphabetic character, so "US" or "1" fail the character check.
            get { return new CharacterConstraints.CharacterConstraints(1, 1, new Alphabetic()); }
        }


        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // Builds a new list of "U" and "S" on each read; accepting another letter means adding
            // it to this list. The false flag goes to MemberOf as given.
            get { return new ValueConstraints.ValueConstraints(eValueType.String, new MemberOf(new List<string>() {"U", "S"}, false)); }
        }


        public override string Mnemonic { get { return ("FMT"); } }
        /// <summary>
        /// Mandatory, so a record 9 without this field does not meet this description.
        /// </summary>
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations.eCondition CondCode { get { return DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations.eCondition.Mandatory; } }
        public override string ContentDescription { get { return ("Minutiae format"); } }

        /// <summary>
        /// Field 4 of record type 9.
        /// </summary>
        public override uint FieldNumber { get { return 4; } }
        public override uint RecordType { get { return 9; } }

        #endregion Properties
    }
}
