/*
 * Defines the typed information items of field xx.998, one nested class per mnemonic, each derived
 * from Tagged.InformationItem. Each class has a conversion constructor that takes a generic item,
 * keeps its Data, Results, ParentRecordType and ParentFieldNumber, and sets its own Mnemonic,
 * Description and whether it is Optional or Dependent. Each Test override runs base.Test first and
 * then appends three results: a character-type check, a length check and a value check. GCM and
 * GDC carry their own value checks in a private Value method. The other classes pass the value to
 * the shared InformationItemLevelTests helpers with fixed bounds.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Tagged = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields
{
    /// <summary>
    /// xx.998
    /// </summary>
    public partial class Field_XX_998
    {
        /// <summary>
        /// ELE
        /// </summary>
        public class ELE : Tagged.InformationItem
        {
            /// <summary>
            /// Default Constructor
            /// </summary>
            public ELE() { }
            /// <summary>
            /// Constructor from an InformationItem 
            /// </summary>
            /// <param name="item">InformationItem</param>
            public ELE(IInformationItem item)
            {
                // Mnemonic, Description and Condition come from the class itself, while the other
                // four properties are carried over from the generic item that this object replaces
                // in the subfield.
                Mnemonic = "ELE";
                Description = "elevation";
                Data = item.Data;
                // Test appends to the Results taken here from the source item, so its findings
                // land in the list the source item held.
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                // Elevation is Optional, unlike the latitude, longitude and UTM easting and
                // northing parts, which are marked Dependent.
                Condition = eCondition.Optional;
            }
            /// <summary>
            /// <see cref="Tagged.InformationItem.Test()"/>
            /// </summary>
            public override void Test()
            {
                // base.Test runs first; the three results below are appended after anything it
                // records.
                base.Test();
                // Digits plus the dash and period in SpecialDashDot, so a negative decimal such as
                // -421.5 can pass the type check; at 6 characters it also fits the 1 to 8 length
                // limit on the next line.
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, SpecialDashDot));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 8));
                // The bounds -422 and 8848 go to the exclusive-range helper, so whether a value
                // equal to a bound passes is decided there and not here.
                Results.Add(InformationItemLevelTests.ValueRangeExclusive(this, -422, 8848));
            }
        }
        /// <summary>
        /// GCE
        /// </summary>
        public class GCE : Tagged.InformationItem
        {
            /// <summary>
            /// Default Constructor
            /// </summary>
            public GCE() { }
            /// <summary>
            /// Constructor from an InformationItem 
            /// </summary>
            /// <param name="item">InformationItem</param>
            public GCE(IInformationItem item)
            {
                Mnemonic = "GCE";
                Description = "geographic coordinate universal transverse Mercator easting";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                // Dependent, like GCN, while the zone item GCM is Optional.
                Condition = eCondition.Dependent;
            }
            /// <summary>
            /// <see cref="Tagged.InformationItem.Test()"/>
            /// </summary>
            public override void Test()
            {
                base.Test();
                // No extra characters are passed, unlike ELE's dash and period, so an easting such
                // as 500000 must be written without sign or decimal point; those 6 characters are
                // the most CharCountRange allows on the next line.
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, null));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 6));
                // Only character type and length are constrained in this class; the value itself
                // is handed to ValueOpaque.
                Results.Add(InformationItemLevelTests.ValueOpaque(this));
            }
        }
        /// <summary>
        /// GCM
        /// </summary>
        public class GCM : Tagged.InformationItem
        {
            /// <summary>
            /// Default Constructor
            /// </summary>
            public GCM() { }
            /// <summary>
            /// Constructor from an InformationItem 
            /// </summary>
            /// <param name="item">InformationItem</param>
            public GCM(IInformationItem item)
            {
                Mnemonic = "GCM";
                Description = "geographic coordinate universal transverse Mercator zone";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Optional;
            }
            /// <summary>
            /// <see cref="Tagged.InformationItem.Test()"/>
            /// </summary>
            public override void Test()
            {
                base.Test();
                // Letters and digits are both allowed, because the value is a zone number followed
                // by one band letter.
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.AlphaNumeric, null));
                // Two or three characters: a one- or two-digit zone plus the band letter. Value
                // repeats the length decision on its own because it needs the length to find the
                // letter.
                Results.Add(InformationItemLevelTests.CharCountRange(this, 2, 3));
                // Value is this class's own check rather than a shared helper, and its result is
                // added even when the length check above has failed.
                Results.Add(Value());
            }
            /// <summary>
            /// Zone Number and Latitudinal Band Designator
            /// </summary>
            /// <returns>Result</returns>
            private Result Value()
            {
                #region Local Variables
                // Built once from the raw bytes and reused as the assertion text of every result
                // this method returns.
                string assertMessage = string.Format("{0}: {1} Equals UTM Zone Number Followed By Latitudinal Band Designator",
                                                     "Value",
                                                     Ascii.ToString(Data));
                uint charPos;
                string assertError;
                Result range;
                #endregion
                #region Data Qualifying
                // Length decides how many leading bytes hold the zone number and so where the band
                // letter sits: length 2 puts it at index 1, length 3 at index 2. Any other length,
                // including empty data, returns a warning without reading further.
                switch (Data.Length)
                {
                    case 2:
                        // For length 2, the single leading byte is checked against 1 to 9; for
                        // example 5C reads 5 and goes on to the letter C.
                        byte[] byte0 = ByteUtilities.SubSection(Data, 0, 1);
                        assertError = string.Format("Byte 1 Value {0} Does Not Equal 1 to 9",
                                                    Ascii.ToString(byte0));
                        range = AssertTest.InclusiveRange(eLevel.L1,
                                                          assertMessage,
                                                          byte0,
                                                          1,
                                                          9,
                                                          false);
                        // On failure a Warning carrying this method's own error text is returned
                        // instead of the range result, and the band letter is not examined.
                        if (range.Results != eResult.Ok) return new Result(eLevel.L1,
                                                                                assertMessage,
                                                                                eResult.Warning,
                                                                                assertError);
                        charPos = 1;
                        break;
                    case 3:
                        // For length 3, the two leading bytes are checked against 10 to 60; for
                        // example 33U reads 33 and goes on to U. A leading 09, read as a number,
                        // falls below 10, so a one-digit zone has to be written in the
                        // two-character form.
                        byte[] bytes0 = ByteUtilities.SubSection(Data, 0, 2);
                        assertError = string.Format("Bytes 1 to 2 Value {0} Does Not Equal 10 to 60",
                                                    Ascii.ToString(bytes0));
                        range = AssertTest.InclusiveRange(eLevel.L1,
                                                          assertMessage,
                                                          bytes0,
                                                          10,
                                                          60,
                                                          false);
                        if (range.Results != eResult.Ok) return new Result(eLevel.L1,
                                                                                assertMessage,
                                                                                eResult.Warning,
                                                                                assertError);
                        charPos = 2;
                        break;
                    default:
                        return new Result(eLevel.L1,
                                          assertMessage,
                                          eResult.Warning,
                                          "Length Not 2 or 3 Characters");
                }
                #endregion
                // charPos, set by the switch, points at the last byte, which holds the band
                // letter; either letter case is accepted by the two checks below.
                byte[] latBand = ByteUtilities.SubSection(Data, charPos, 1);
                if (validBandLower(latBand[0]) == false && validBandUpper(latBand[0]) == false)
                {
                    // charPos is zero-based, so 1 is added to report the position counted from 1,
                    // in line with the Byte 1 wording used above.
                    assertError = string.Format("{0}: Byte {1} Value {2} Does Not Equal C to X, Excluding I, O",
                                                "Value",
                                                (charPos + 1),
                                                Ascii.ToString(latBand));
                    return new Result(eLevel.L1,
                                      assertMessage,
                                      eResult.Warning,
                                      assertError);
                }
                // Ok with an empty message is reached only when both the zone number and the band
                // letter have passed.
                return new Result(eLevel.L1,
                                  assertMessage,
                                  eResult.Ok,
                                  "");
            }
            /// <summary>
            /// Validate Character
            /// </summary>
            /// <param name="latBandValue">Value</param>
            /// <returns>true if good, false for char not valid</returns>
            private static bool validBandUpper(byte latBandValue)
            {
                // Accepts the upper-case letters named in the warning message: one contiguous
                // range with two values cut out of it.
                return latBandValue >= 0x43 &&
                       latBandValue <= 0x58 &&
                       latBandValue != 0x49 &&
                       latBandValue != 0x4f;
            }

            /// <summary>
            /// Validate Character
            /// </summary>
            /// <param name="latBandValue">Value</param>
            /// <returns>true if good, false for char not valid</returns>
            private static bool validBandLower(byte latBandValue)
            {
                // Same range and exclusions as validBandUpper with each bound 0x20 higher, which
                // in ASCII gives the lower-case form of the same letters.
                return latBandValue >= 0x63 &&
                       latBandValue <= 0x78 &&
                       latBandValue != 0x69 &&
                       latBandValue != 0x6f;
            }
        }
        /// <summary>
        /// GCN
        /// </summary>
        public class GCN : Tagged.InformationItem
        {
            /// <summary>
            /// Default Constructor
            /// </summary>
            public GCN() { }
            /// <summary>
            /// Constructor from an InformationItem 
            /// </summary>
            /// <param name="item">InformationItem</param>
            public GCN(IInformationItem item)
            {
                Mnemonic = "GCN";
                Description = "geographic coordinate universal transverse Mercator northing";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Dependent;
            }
            /// <summary>
            /// <see cref="Tagged.InformationItem.Test()"/>
            /// </summary>
            public override void Test()
            {
                base.Test();
                // Digits only, with no sign or decimal point allowed, as for GCE.
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, null));
                // Up to 8 characters, two more than GCE allows for the easting; for example a
                // northing of 5000000 is 7 characters.
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 8));
                Results.Add(InformationItemLevelTests.ValueOpaque(this));
            }
        }
        /// <summary>
        /// GDC
        /// </summary>
        public class GDC : Tagged.InformationItem
        {
            /// <summary>
            /// Default Constructor
            /// </summary>
            public GDC() { }
            /// <summary>
            /// Constructor from an InformationItem 
            /// </summary>
            /// <param name="item">InformationItem</param>
            public GDC(IInformationItem item)
            {
                Mnemonic = "GDC";
                Description = "geodetic datum code";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Optional;
            }
            /// <summary>
            /// <see cref="Tagged.InformationItem.Test()"/>
            /// </summary>
            public override void Test()
            {
                base.Test();
                // These type and length checks are run again inside Value to judge codes that are
                // not found in Table 6.
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.AlphaNumeric, null));
                // Three to six characters, the same limits Value applies to user-defined codes.
                Results.Add(InformationItemLevelTests.CharCountRange(this, 3, 6));
                Results.Add(Value());
            }
            /// <summary>
            /// Geodetic Data Code
            /// </summary>
            /// <returns>Result</returns>
            private Result Value()
            {
                // The code is first looked up in Table 6, and a hit is returned unchanged.
                string gdc = Ascii.ToString(Data);
                string assertMessage = gdc + " Member Of Table 6";
                Result inTable = Tables.ValueInTable(Tables.Table6, gdc, assertMessage);
                if (inTable.Results == eResult.Ok) return inTable;
                // Not in the table: the two checks are computed again, only to choose between the
                // two results below, and are not added to Results. For example ABC passes as a
                // user-defined code, while AB gives a Warning.
                Result charCount = InformationItemLevelTests.CharCountRange(this, 3, 6);
                Result type = InformationItemLevelTests.CharType(this, eCharType.AlphaNumeric, null);
                if (charCount.Results == eResult.Ok &&
                    type.Results == eResult.Ok)
                {
                    assertMessage = string.Format("{0} Not Member Of Table 6, But Is Valid User-Defined Format",
                                                  gdc);
                    // Unlike GCM's results, these two use the literal text Value as the assertion
                    // and put the explanation in the message argument.
                    return new Result(eLevel.L1,
                                      "Value",
                                      eResult.Ok,
                                      assertMessage);
                }
                assertMessage = string.Format("{0} Not Member Of Table 6, And Is Not Valid User-Defined Format",
                                              gdc);
                return new Result(eLevel.L1,
                                  "Value",
                                  eResult.Warning,
                                  assertMessage);
            }
        }
        /// <summary>
        /// GRT
        /// </summary>
        public class GRT : Tagged.InformationItem
        {
            /// <summary>
            /// Default Constructor
            /// </summary>
            public GRT() { }
            /// <summary>
            /// Constructor from an InformationItem 
            /// </summary>
            /// <param name="item">InformationItem</param>
            public GRT(IInformationItem item)
            {
                Mnemonic = "GRT";
                Description = "geographic reference text";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Optional;
            }
            /// <summary>
            /// <see cref="Tagged.InformationItem.Test()"/>
            /// </summary>
            public override void Test()
            {
                base.Test();
                // Unicode is allowed because this is free reference text.
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Unicode, null));
                // Up to 150 characters; beyond type and length, the content is handed to
                // ValueOpaque.
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 150));
                Results.Add(InformationItemLevelTests.ValueOpaque(this));
            }
        }
        /// <summary>
        /// LGD
        /// </summary>
        public class LGD : Tagged.InformationItem
        {
            /// <summary>
            /// Default Constructor
            /// </summary>
            public LGD() { }
            /// <summary>
            /// Constructor from an InformationItem 
            /// </summary>
            /// <param name="item">InformationItem</param>
            public LGD(IInformationItem item)
            {
                Mnemonic = "LGD";
                Description = "longitude degree value";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Dependent;
            }
            /// <summary>
            /// <see cref="Tagged.InformationItem.Test()"/>
            /// </summary>
            public override void Test()
            {
                base.Test();
                // Signed decimal degrees, so both the dash and the period are allowed.
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, SpecialDashDot));
                // Ten characters fit a value such as -179.12345, the longest form that still lies
                // inside the bounds below.
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 10));
                // The bounds -180 and 180 go to the inclusive-range helper.
                Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, -180d, 180d));
            }
        }
        /// <summary>
        /// LGM
        /// </summary>
        public class LGM : Tagged.InformationItem
        {
            /// <summary>
            /// Default Constructor
            /// </summary>
            public LGM() { }
            /// <summary>
            /// Constructor from an InformationItem 
            /// </summary>
            /// <param name="item">InformationItem</param>
            public LGM(IInformationItem item)
            {
                Mnemonic = "LGM";
                Description = "longitude minute value";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Dependent;
            }
            /// <summary>
            /// <see cref="Tagged.InformationItem.Test()"/>
            /// </summary>
            public override void Test()
            {
                base.Test();
                // Only the period is added to the digits, so a minus sign is not among the allowed
                // extras; minutes carry no sign.
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, SpecialDot));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 8));
                // Same helper and bounds as LGS and the latitude minute and second items.
                Results.Add(InformationItemLevelTests.ValueRangeInclusiveLower(this, 0d, 60d));
            }
        }
        /// <summary>
        /// LGS
        /// </summary>
        public class LGS : Tagged.InformationItem
        {
            /// <summary>
            /// Default Constructor
            /// </summary>
            public LGS() { }
            /// <summary>
            /// Constructor from an InformationItem 
            /// </summary>
            /// <param name="item">InformationItem</param>
            public LGS(IInformationItem item)
            {
                Mnemonic = "LGS";
                Description = "longitude second value";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Dependent;
            }
            /// <summary>
            /// <see cref="Tagged.InformationItem.Test()"/>
            /// </summary>
            public override void Test()
            {
                base.Test();
                // Allowed characters and length match LGM; for example 59.999 is 6 characters.
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, SpecialDot));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 8));
                // Same range rule as minutes: 0 is included, 60 is not.
                Results.Add(InformationItemLevelTests.ValueRangeInclusiveLower(this, 0d, 60d));
            }
        }

        /// <summary>
        /// LTD
        /// </summary>
        public class LTD : Tagged.InformationItem
        {
            /// <summary>
            /// Default Constructor
            /// </summary>
            public LTD() { }
            /// <summary>
            /// Constructor from an InformationItem 
            /// </summary>
            /// <param name="item">InformationItem</param>
            public LTD(IInformationItem item)
            {
                Mnemonic = "LTD";
                Description = "latitude degree value";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Dependent;
            }
            /// <summary>
            /// <see cref="Tagged.InformationItem.Test()"/>
            /// </summary>
            public override void Test()
            {
                base.Test();
                // Latitude mirrors LGD with a shorter limit: -89.12345 is 9 characters, the most
                // CharCountRange allows on the next line.
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, SpecialDashDot));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 9));
                // The bounds are -90 and 90, half of the longitude bounds in LGD.
                Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, -90d, 90d));
            }
        }
        /// <summary>
        /// LTM
        /// </summary>
        public class LTM : Tagged.InformationItem
        {
            /// <summary>
            /// Default Constructor
            /// </summary>
            public LTM() { }
            /// <summary>
            /// Constructor from an InformationItem 
            /// </summary>
            /// <param name="item">InformationItem</param>
            public LTM(IInformationItem item)
            {
                Mnemonic = "LTM";
                Description = "latitude minute value";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Dependent;
            }
            /// <summary>
            /// <see cref="Tagged.InformationItem.Test()"/>
            /// </summary>
            public override void Test()
            {
                base.Test();
                // Same character and length rules as LGM and LGS.
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, SpecialDot));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 8));
                Results.Add(InformationItemLevelTests.ValueRangeInclusiveLower(this, 0d, 60d));
            }
        }
        /// <summary>
        /// LTS
        /// </summary>
        public class LTS : Tagged.InformationItem
        {
            /// <summary>
            /// Default Constructor
            /// </summary>
            public LTS() { }
            /// <summary>
            /// Constructor from an InformationItem 
            /// </summary>
            /// <param name="item">InformationItem</param>
            public LTS(IInformationItem item)
            {
                Mnemonic = "LTS";
                Description = "latitude second value";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Dependent;
            }
            /// <summary>
            /// <see cref="Tagged.InformationItem.Test()"/>
            /// </summary>
            public override void Test()
            {
                base.Test();
                // Unsigned decimal seconds with up to 8 characters, as in LGS.
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, SpecialDot));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 8));
                // Same range rule as LGS: 0 is included, 60 is not.
                Results.Add(InformationItemLevelTests.ValueRangeInclusiveLower(this, 0d, 60d));
            }
        }
        /// <summary>
        /// OCV
        /// </summary>
        public class OCV : Tagged.InformationItem
        {
            /// <summary>
            /// Default Constructor
            /// </summary>
            public OCV() { }
            /// <summary>
            /// Constructor from an InformationItem 
            /// </summary>
            /// <param name="item">InformationItem</param>
            public OCV(IInformationItem item)
            {
                Mnemonic = "OCV";
                Description = "geographic coordinate other system value";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                // Dependent, while the system identifier OSI is Optional.
                Condition = eCondition.Dependent;
            }
            /// <summary>
            /// <see cref="Tagged.InformationItem.Test()"/>
            /// </summary>
            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Unicode, null));
                // Up to 126 Unicode characters; beyond type and length, the value goes to
                // ValueOpaque.
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 126));
                Results.Add(InformationItemLevelTests.ValueOpaque(this));
            }
        }
        /// <summary>
        /// OSI
        /// </summary>
        public class OSI : Tagged.InformationItem
        {
            /// <summary>
            /// Default Constructor
            /// </summary>
            public OSI() { }
            /// <summary>
            /// Constructor from an InformationItem 
            /// </summary>
            /// <param name="item">InformationItem</param>
            public OSI(IInformationItem item)
            {
                Mnemonic = "OSI";
                Description = "geographic coordinate other system identifier";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Optional;
            }
            /// <summary>
            /// <see cref="Tagged.InformationItem.Test()"/>
            /// </summary>
            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Unicode, null));
                // The identifier is limited to 10 characters, far shorter than the value OCV that
                // it names.
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 10));
                Results.Add(InformationItemLevelTests.ValueOpaque(this));
            }
        }
        /// <summary>
        /// UTE
        /// </summary>
        public class UTE : Tagged.InformationItem
        {
            /// <summary>
            /// Default Constructor
            /// </summary>
            public UTE() { }
            /// <summary>
            /// Constructor from an InformationItem 
            /// </summary>
            /// <param name="item">IInformation</param>
            public UTE(IInformationItem item)
            {
                Mnemonic = "UTE";
                Description = "universal time entry";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                // Optional, like ELE and GDC.
                Condition = eCondition.Optional;
            }
            /// <summary>
            /// <see cref="Tagged.InformationItem.Test()"/>
            /// </summary>
            public override void Test()
            {
                base.Test();
                // Digits plus the Z in SpecialZ; no dash or period is allowed here.
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, SpecialZ));
                // Exactly 15 characters, for example fourteen digits followed by a Z; whether the
                // digits form a valid time is left to ValueIsValidUTC.
                Results.Add(InformationItemLevelTests.CharCountEquals(this, 15));
                Results.Add(InformationItemLevelTests.ValueIsValidUTC(this));
            }
        }
    }
}
