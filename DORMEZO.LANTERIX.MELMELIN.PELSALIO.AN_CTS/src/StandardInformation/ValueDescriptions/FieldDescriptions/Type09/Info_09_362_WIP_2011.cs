/*
 * Describes four subitems that all report field 362 of record type 9: a state word drawn from a
 * fixed list, and three free-text values. Each class overrides the same seven ValueDescriptions
 * members with constant results or freshly built constraint objects, and none of them keeps state
 * between reads. The state word is the only value checked against a list. The two name values and
 * the affiliation are given an Opaque value test alongside their length and character settings,
 * with the names capped at 40 and the affiliation at 99.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
    using System.Collections.Generic;

    /*
     * <p><strong>Mnemonic:</strong> WIP</p>
     * <p><strong>Content:</strong> Work In Progress State</p>
     * <p><strong>Condition:</strong> M: Mandatory</p>
     * <p><strong>Field Number:</strong> 362</p>
     * <p><strong>Record Type:</strong> 9</p>
     */
    public class Info_09_362_WIP_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The bounds 5 and 11 line up with the lengths of the two accepted words: FINAL
                // has 5 letters and PRELIMINARY has 11. Adding a longer or shorter word to the
                // list below would also require widening these bounds, or the new word could never
                // pass both checks.
                return new CharacterConstraints(5, 11, new Alphabetic());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Only the strings PRELIMINARY and FINAL are listed. A new List is built on every
                // read, so altering one returned list does not affect later readers. The false
                // flag is interpreted by MemberOf.
                return new ValueConstraints(eValueType.String, new MemberOf(new List<string>() { "PRELIMINARY", "FINAL" }, false));
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "WIP";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Work in Progress";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 362;
            }
        }

        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }
    }

    /*
     * <p><strong>Mnemonic:</strong> ELN</p>
     * <p><strong>Content:</strong> Examiner’s Last Name</p>
     * <p><strong>Condition:</strong> M: Mandatory</p>
     * <p><strong>Field Number:</strong> 362</p>
     * <p><strong>Record Type:</strong> 9</p>
     */
    public class Info_09_362_ELN_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Allows between 1 and 40 Unicode characters. The first name uses the same limit,
                // while the affiliation allows up to 99.
                return new CharacterConstraints(1, 40, new Unicode());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Unlike the state word's list check, this value is typed as String with an Opaque
                // test, so no numeric range or list of allowed values is given here.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "ELN";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Examiner Last Name";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                // All four classes in this file return 362, so when several subitems share one
                // field, the mnemonic is what tells them apart.
                return 362;
            }
        }

        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }
    }

    /*
     * <p><strong>Mnemonic:</strong> EFN</p>
     * <p><strong>Content:</strong> Examiner's First Name</p>
     * <p><strong>Condition:</strong> M: Mandatory</p>
     * <p><strong>Field Number:</strong> 362</p>
     * <p><strong>Record Type:</strong> 9</p>
     */
    public class Info_09_362_EFN_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Same 1 to 40 Unicode limit as the last name, so any name that fits one field
                // also fits the other.
                return new CharacterConstraints(1, 40, new Unicode());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Checked the same way as the last name: String type with an Opaque test.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "EFN";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Examiner First Name";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 362;
            }
        }

        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }
    }

    /*
     * <p><strong>Mnemonic:</strong> EAF</p>
     * <p><strong>Content:</strong> Examiner Affiliation</p>
     * <p><strong>Condition:</strong> M: Mandatory</p>
     * <p><strong>Field Number:</strong> 362</p>
     * <p><strong>Record Type:</strong> 9</p>
     */
    public class Info_09_362_EAF_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Allows up to 99 characters, more than twice the 40 allowed for either name
                // field.
                return new CharacterConstraints(1, 99, new Unicode());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Like the name fields, the affiliation is given an Opaque test rather than a
                // range or list.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "EAF";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Mandatory, like every other subitem defined in this file.
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Examiner Affiliation";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 362;
            }
        }

        public override uint RecordType
        {
            get
            {
                // Every class in this file returns record type 9.
                return 9;
            }
        }
    }

    /*
     * <p><strong>Mnemonic:</strong> CZZ</p>
     * <p><strong>Content:</strong> Comment</p>
     * <p><strong>Condition:</strong> O: Optional</p>
     * <p><strong>Field Number:</strong> 362</p>
     * <p><strong>Record Type:</strong> 9</p>
     */

    /*
     * <p><strong>Mnemonic:</strong> CCF</p>
     * <p><strong>Content:</strong> Complex Comparison Flag</p>
     * <p><strong>Condition:</strong> O: Optional</p>
     * <p><strong>Field Number:</strong> 362</p>
     * <p><strong>Record Type:</strong> 9</p>
     */

    /*
     * <p><strong>Mnemonic:</strong> DTG</p>
     * <p><strong>Content:</strong> Date and Time (GMT)</p>
     * <p><strong>Condition:</strong> M: Mandatory</p>
     * <p><strong>Field Number:</strong> 362</p>
     * <p><strong>Record Type:</strong> 9</p>
     */
}
