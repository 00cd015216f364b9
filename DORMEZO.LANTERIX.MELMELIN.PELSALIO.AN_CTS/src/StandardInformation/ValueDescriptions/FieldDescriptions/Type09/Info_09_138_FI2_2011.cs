using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Recommendations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;

using CharacterType = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes.CharacterType;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    /// <summary>
    /// An 'FI2' subfield shall record the Filler2 value which shall be '0'.
    /// </summary>
    public class Info_09_138_FI2_2011 : ValueDescriptions
    {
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
                return ("Filler 2");
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return (138);
            }
        }

        public override string Mnemonic
        {
            get
            {
                return ("FI2");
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
        /// Each read builds a new object, so a caller that alters the returned constraints does not
        /// affect later reads or other subfields.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Length 1 to 1 with Numeric means exactly one digit, so "00" fails on length even
                // though it is zero as a number.
                return
                    (
                        new CharacterConstraints
                        (
                            1,
                            1,
                            new Numeric()
                        )
                    );
            }
        }

        public override ValueConstraints ValueConstraints 
        {
            get 
            {
                // Equals("0") together with the one-digit format leaves "0" as the only value that
                // can pass.
                return new ValueConstraints
                (
                    eValueType.NonNegativeInteger,
                    new ValueTests.Equals("0")
                );
            }
        }
    }

    /// <summary>
    /// A 'CMI' subfield shall record the Center Minutia Index Number and shall indicate the index number of one of the delta’s center minutiae.
    /// 
    /// In other words, the subfield will indicate or “point” to the associated index number of the first minutia field in the array that contains the delta’s center minutiae information.
    /// </summary>
    public class Info_09_138_CMI_2011 : ValueDescriptions
    {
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
                return ("Center Minutia Index Number");
            }
        }

        public override uint FieldNumber
        {
            get
            {
                // FI2, CMI, NMN and NRC all report field 138; only the mnemonic tells these four
                // classes apart.
                return (138);
            }
        }

        public override string Mnemonic
        {
            get
            {
                return ("CMI");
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
        /// Four digits cap the written value at 9999, the same ceiling as the range test below.
        /// Widen both together, or a five-digit value still fails on length.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return
                    (
                        new CharacterConstraints
                        (
                            1,
                            4,
                            new Numeric()
                        )
                    );
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // PositiveInteger with a floor of "1" rejects an index of 0.
                return new ValueConstraints
                (
                    eValueType.PositiveInteger,
                    new ValueTests.InclusiveRange
                    (
                        "1",
                        "9999"
                    )
                );
            }
        }
    }

    /// <summary>
    /// An 'NMN' subfield shall record the Neighboring Minutia Index Number and shall indicate the index number of one of the delta’s related neighboring minutia.
    /// 
    /// In other words, the subfield will indicate or “point” to the associated index number of the first minutia field in the array that captures minutiae information for one of the center minutia’s neighbors.
    /// </summary>
    public class Info_09_138_NMN_2011 : ValueDescriptions
    {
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
                return ("Neighboring Minutia Index Number");
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return (138);
            }
        }

        public override string Mnemonic
        {
            get
            {
                return ("NMN");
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
        /// The limits match CMI: one to four digits, 1 to 9999, with an index of 0 rejected.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return
                    (
                        new CharacterConstraints
                        (
                            1,
                            4,
                            new Numeric()
                        )
                    );
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints
                (
                    eValueType.PositiveInteger,
                    new ValueTests.InclusiveRange
                    (
                        "1",
                        "9999"
                    )
                );
            }
        }
    }

    /// <summary>
    /// An 'NRC' subfield shall record the number of ridges crossed on a path between the center minutia and its related neighboring minutia.
    /// </summary>
    public class Info_09_138_NRC_2011 : ValueDescriptions
    {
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
                return ("Number of Ridges Crossed");
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return (138);
            }
        }

        public override string Mnemonic
        {
            get
            {
                return ("NRC");
            }
        }

        public override uint RecordType
        {
            get
            {
                return (9);
            }
        }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Two digits allow up to 99, which matches the range ceiling below.
                return
                    (
                        new CharacterConstraints
                        (
                            1,
                            2,
                            new Numeric()
                        )
                    );
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The floor of 1 means a count of zero ridges is rejected.
                return new ValueConstraints
                (
                    eValueType.PositiveInteger,
                    new ValueTests.InclusiveRange
                    (
                        "1",
                        "99"
                    )
                );
            }
        }
    }

    /// <summary>
    /// A 'XCC' subfield shall record the Center minutia’s X Coordinate position within the fingerprint image in pixels and shall be expressed as an unsigned integer.
    /// 
    /// Values within 
    /// delta subfield identifier 139 shall match values recorded within the appropriate minutia fields’ X Coordinate field [see subfields 22–27 of section 2.6].
    /// </summary>
    public class Info_09_139_XCC_2011 : ValueDescriptions
    {
        /// <summary>
        /// Five digits allow at most 99999, equal to the range ceiling, so on this subfield the
        /// range test only adds the rejection of zero.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return
                    (
                        new CharacterConstraints
                        (
                            1,
                            5,
                            new Numeric()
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
                return ("X Coordinate");
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return (139);
            }
        }

        public override string Mnemonic
        {
            get
            {
                return ("XCC");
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
                // Nothing here compares the value against the minutia X coordinate named in the
                // summary; the value is checked on its own.
                return new ValueConstraints
                (
                    eValueType.PositiveInteger,
                    new ValueTests.InclusiveRange
                    (
                        "1",
                        "99999"
                    )
                );
            }
        }
    }

    /// <summary>
    /// A 'XCD' subfield shall record the Center minutia’s X Coordinate position within the fingerprint image in pixels and shall be expressed as an unsigned integer.
    /// 
    /// Values within 
    /// With delta subfield identifier 140, values shall match values recorded within subfield 'XCC' (within subfield identifier 139).
    /// </summary>
    public class Info_09_140_XCD_2011 : ValueDescriptions
    {
        /// <summary>
        /// Format and range are the same as XCC. This class does not test the matching rule in the
        /// summary, so changing the limits of one without the other would let a value pass here
        /// that XCC rejects, or the reverse.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return
                    (
                        new CharacterConstraints
                        (
                            1,
                            5,
                            new Numeric()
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
                return ("X Coordinate");
            }
        }

        /// <summary>
        /// XCD, YCD and ANG1 all report field 140, and ANG2 and ANG3 both report 141, so the
        /// mnemonic is what keeps each subfield distinct.
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                return (140);
            }
        }

        public override string Mnemonic
        {
            get
            {
                return ("XCD");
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
                    eValueType.PositiveInteger,
                    new ValueTests.InclusiveRange
                    (
                        "1",
                        "99999"
                    )
                );
            }
        }
    }

    /// <summary>
    /// A 'YCD' subfield shall record the Center minutia’s Y Coordinate position within the fingerprint image in pixels and shall be expressed as an unsigned integer.
    /// 
    /// Values within 
    /// With delta subfield identifier 140, values shall match values recorded within subfield 'YCC' (within subfield identifier 139).
    /// </summary>
    public class Info_09_140_YCD_2011 : ValueDescriptions
    {
        /// <summary>
        /// Format and range are the same as YCC. Keep the two in step, since the matching rule in
        /// the summary is not tested here.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return
                    (
                        new CharacterConstraints
                        (
                            1,
                            5,
                            new Numeric()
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
                return ("Y Coordinate");
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return (140);
            }
        }

        public override string Mnemonic
        {
            get
            {
                return ("YCD");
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
                    eValueType.PositiveInteger,
                    new ValueTests.InclusiveRange
                    (
                        "1",
                        "99999"
                    )
                );
            }
        }
    }

    /// <summary>
    /// A 'YCC' subfield shall record the Center minutia’s Y Coordinate position within the fingerprint image in pixels and shall be expressed as an unsigned integer.
    /// 
    /// Values within 
    /// delta subfield identifier 139 shall match values recorded within the appropriate minutia fields’ Y Coordinate field [see subfields 22–27 of section 2.6].
    /// </summary>
    public class Info_09_139_YCC_2011 : ValueDescriptions
    {
        /// <summary>
        /// Y limits mirror the X limits: one to five digits, 1 to 99999, with 0 rejected.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return
                    (
                        new CharacterConstraints
                        (
                            1,
                            5,
                            new Numeric()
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
                return ("Y Coordinate");
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return (139);
            }
        }

        public override string Mnemonic
        {
            get
            {
                return ("YCC");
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
                // Nothing here compares the value against the minutia Y coordinate named in the
                // summary; the value is checked on its own.
                return new ValueConstraints
                (
                    eValueType.PositiveInteger,
                    new ValueTests.InclusiveRange
                    (
                        "1",
                        "99999"
                    )
                );
            }
        }
    }

    /// <summary>
    /// An 'ANG1' subfield shall record the first angle of the delta formed by three minutiae and shall have a range of 0 to 179.
    /// </summary>
    public class Info_09_140_ANG1_2011 : ValueDescriptions
    {
        /// <summary>
        /// Three digits would admit values up to 999, so 180 through 999 are turned away only by
        /// the range test below.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return
                    (
                        new CharacterConstraints
                        (
                            1,
                            3,
                            new Numeric()
                        )
                    );
            }
        }

        public override Enumerations.eCondition CondCode
        {
            get
            {
                return Enumerations.eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "First Angle of the Delta";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 140;
            }
        }

        public override string Mnemonic
        {
            get
            {
                return ("ANG1");
            }
        }

        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // NonNegativeInteger with a floor of "0" accepts an angle of 0, unlike the index
                // and coordinate subfields, which start at 1.
                return new ValueConstraints
                (
                    eValueType.NonNegativeInteger,
                    new ValueTests.InclusiveRange
                    (
                        "0",
                        "179"
                    )
                );
            }
        }
    }

    /// <summary>
    /// An 'ANG2' subfield shall record the second angle of the delta formed by three minutiae and shall have a range of 0 to 179.
    /// </summary>
    public class Info_09_141_ANG2_2011 : ValueDescriptions
    {
        /// <summary>
        /// Same format and range as ANG1: one to three digits, 0 to 179, with 180 to 999 rejected
        /// only by the range test.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return
                    (
                        new CharacterConstraints
                        (
                            1,
                            3,
                            new Numeric()
                        )
                    );
            }
        }

        public override Enumerations.eCondition CondCode
        {
            get
            {
                return Enumerations.eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Second Angle of the Delta";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 141;
            }
        }

        public override string Mnemonic
        {
            get
            {
                return ("ANG2");
            }
        }

        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints
                (
                    eValueType.NonNegativeInteger,
                    new ValueTests.InclusiveRange
                    (
                        "0",
                        "179"
                    )
                );
            }
        }
    }

    /// <summary>
    /// An 'ANG3' subfield shall record the third angle of the delta formed by three minutiae and shall have a range of 0 to 179.
    /// </summary>
    public class Info_09_141_ANG3_2011 : ValueDescriptions
    {
        /// <summary>
        /// Same format and range as ANG1 and ANG2; the three angle subfields should change
        /// together.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return
                    (
                        new CharacterConstraints
                        (
                            1,
                            3,
                            new Numeric()
                        )
                    );
            }
        }

        public override Enumerations.eCondition CondCode
        {
            get
            {
                return Enumerations.eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Third Angle of the Delta";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 141;
            }
        }

        public override string Mnemonic
        {
            get
            {
                return ("ANG3");
            }
        }

        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }

        public override ValueConstraints ValueConstraints
        {
            // Bounds are passed as strings, like every other range in this file.
            get
            {
                return new ValueConstraints
                (
                    eValueType.NonNegativeInteger,
                    new ValueTests.InclusiveRange
                    (
                        "0",
                        "179"
                    )
                );
            }
        }
    }
}
