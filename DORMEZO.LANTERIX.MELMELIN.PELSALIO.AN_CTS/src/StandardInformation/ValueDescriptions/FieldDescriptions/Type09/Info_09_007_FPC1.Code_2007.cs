/*
 * Describes two parts of field 7 of record type 9 as two classes. Both report FieldNumber 7 and
 * RecordType 9, and they differ only in mnemonic, description and constraints. The first part is
 * one letter limited to "T" or "U". The second takes Unicode characters with the lower bound 1, no
 * upper bound and an Opaque value test. Neither class keeps state, since each getter builds its
 * result anew.
 */
using System;
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_007_FPC1_2007 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            // One alphabetic character; "TU" fails on length.
            get { return new CharacterConstraints.CharacterConstraints(1, 1, new Alphabetic()); }
        }


        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // A fresh two-item list on each read; the false flag goes to MemberOf unchanged.
            get { return new ValueConstraints.ValueConstraints(eValueType.String, new MemberOf(new List<string>() {"T", "U"}, false)); }
        }


        /// <summary>
        /// The returned text includes the double quote characters, so code that compares mnemonics
        /// sees the quotes as part of the string.
        /// </summary>
        public override string Mnemonic { get { return ("\"FPC1\""); } }
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return ("\"classification code source\""); } }

        /// <summary>
        /// Shares field 7 with Info_09_007_FPC2_2007 below; the pair is told apart by Mnemonic and
        /// ContentDescription.
        /// </summary>
        public override uint FieldNumber { get { return 7; } }
        public override uint RecordType { get { return 9; } }

        #endregion Properties
    }


    /// <summary>
    /// Second part of field 7, with the same field and record numbers as the first.
    /// </summary>
    public class Info_09_007_FPC2_2007 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            // null leaves the upper bound unset, unlike the fixed single letter of the first part.
            get { return new CharacterConstraints.CharacterConstraints(1, null, new Unicode()); }
        }


        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // The Opaque test adds no list or range check of its own here.
            get { return new ValueConstraints.ValueConstraints(eValueType.String, new Opaque()); }
        }

        
        /// <summary>
        /// Quoted like the first part's mnemonic.
        /// </summary>
        public override string Mnemonic { get { return ("\"FPC2\""); } }
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return ("\"classification code\""); } }

        public override uint FieldNumber { get { return 7; } }
        public override uint RecordType { get { return 9; } }

        #endregion Properties
    }
}
