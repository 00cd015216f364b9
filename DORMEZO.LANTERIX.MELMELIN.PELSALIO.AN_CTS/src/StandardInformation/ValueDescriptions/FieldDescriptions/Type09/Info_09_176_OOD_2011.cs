/*
 * Four classes describe Unicode text subfields of record type 9, fields 176 to 178, by overriding
 * the ValueDescriptions properties. Each reports its condition code, description, field number,
 * mnemonic and record type 9, plus a character format and a value constraint. Every CharFormat and
 * ValueConstraints getter builds a new object on each read rather than caching one. All four allow
 * Unicode text of 1 to 40 or 1 to 100 characters, typed as String and given the Opaque value test.
 * Field 177 is described by two classes, PAN and PAV, which differ only in mnemonic, description
 * and condition code.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Recommendations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;

using CharacterType = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes.CharacterType;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    /// <summary>
    /// Describes the mandatory OOD subfield of field 176, whose value runs from 1 to 40 Unicode
    /// characters.
    /// </summary>
    public class Info_09_176_OOD_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Arguments are minimum length 1, maximum length 40 and the Unicode character
                // type; OOD's 40 is the shortest maximum of the four classes here, the others
                // allowing 100.
                return
                    (
                        new CharacterConstraints
                        (
                            1,
                            40,
                            new Unicode()
                        )
                    );
            }
        }

        public override Enumerations.eCondition CondCode
        {
            get
            {
                return (Enumerations.eCondition.Mandatory);
            }
        }

        public override string ContentDescription
        {
            get
            {
                return ("Other Feature Sets - Owner Or Developer");
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return (176);
            }
        }

        public override string Mnemonic
        {
            get
            {
                return ("OOD");
            }
        }

        public override uint RecordType
        {
            get
            {
                return (9);
            }
        }

        /// <summary>
        /// A String value given the Opaque test, whereas the numeric subfields in this namespace
        /// use Equals or InclusiveRange tests.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints
                (
                    eValueType.String,
                    new ValueTests.Opaque()
                );
            }
        }
    }

    /// <summary>
    /// Describes the mandatory PAN subfield of field 177, holding 1 to 100 Unicode characters; it
    /// shares field 177 with PAV.
    /// </summary>
    public class Info_09_177_PAN_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                return
                    (
                        new CharacterConstraints
                        (
                            1,
                            100,
                            new Unicode()
                        )
                    );
            }
        }

        public override Enumerations.eCondition CondCode
        {
            get
            {
                return (Enumerations.eCondition.Mandatory);
            }
        }

        public override string ContentDescription
        {
            get
            {
                return ("name of algorithm");
            }
        }

        /// <summary>
        /// PAN and PAV both return 177, so anything that tells them apart has to use Mnemonic
        /// rather than FieldNumber.
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                return (177);
            }
        }

        public override string Mnemonic
        {
            get
            {
                return ("PAN");
            }
        }

        public override uint RecordType
        {
            get
            {
                return (9);
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints
                (
                    eValueType.String,
                    new ValueTests.Opaque()
                );
            }
        }
    }

    /// <summary>
    /// Describes the PAV subfield of field 177; its character format and value test match PAN's
    /// exactly.
    /// </summary>
    public class Info_09_177_PAV_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                return
                    (
                        new CharacterConstraints
                        (
                            1,
                            100,
                            new Unicode()
                        )
                    );
            }
        }

        public override Enumerations.eCondition CondCode
        {
            get
            {
                // Optional, unlike the other three classes in this file, so PAV is the one
                // subfield of field 177 that may be left out.
                return (Enumerations.eCondition.Optional);
            }
        }

        public override string ContentDescription
        {
            get
            {
                return ("version of algorithm");
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return (177);
            }
        }

        public override string Mnemonic
        {
            get
            {
                return ("PAV");
            }
        }

        public override uint RecordType
        {
            get
            {
                return (9);
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints
                (
                    eValueType.String,
                    new ValueTests.Opaque()
                );
            }
        }
    }

    /// <summary>
    /// Describes the mandatory OFN subfield of field 178, holding 1 to 100 Unicode characters.
    /// </summary>
    public class Info_09_178_OFN_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Same limits as PAN and PAV: at least 1 and at most 100 characters of the Unicode
                // character type.
                return
                    (
                        new CharacterConstraints
                        (
                            1,
                            100,
                            new Unicode()
                        )
                    );
            }
        }

        public override Enumerations.eCondition CondCode
        {
            get
            {
                return (Enumerations.eCondition.Mandatory);
            }
        }

        public override string ContentDescription
        {
            get
            {
                return ("name of system or device");
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return (178);
            }
        }

        public override string Mnemonic
        {
            get
            {
                return ("OFN");
            }
        }

        public override uint RecordType
        {
            get
            {
                return (9);
            }
        }

        /// <summary>
        /// As with the other three subfields, the value is treated as a String and given only the
        /// Opaque test, with no range or fixed value to match.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints
                (
                    eValueType.String,
                    new ValueTests.Opaque()
                );
            }
        }
    }
}
