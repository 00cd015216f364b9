/*
 * Checks a tagged field that records where a sample was taken: fifteen position-indexed
 * information items covering a universal time entry, latitude and longitude as degree, minute and
 * second parts, elevation, a geodetic datum code, a UTM zone, easting and northing, reference
 * text, and an identifier and value for another coordinate system. RefineInfoItems replaces each
 * generic item in the first subfield with a nested typed class chosen by its position. Test then
 * runs the field-level checks, the checks that span several items, and the item-level checks, in
 * that order. Each nested class's Test adds its own character-type, length and value results.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    /// <summary>
    /// XmlSerializer only knows the base declared type, so each nested item class is listed here to
    /// let items already replaced by RefineInfoItems serialize and deserialize under their concrete
    /// type.
    /// </summary>
    [XmlInclude(typeof(Field_XX_998.LGS))]
    [XmlInclude(typeof(Field_XX_998.OSI))]
    [XmlInclude(typeof(Field_XX_998.OCV))]
    [XmlInclude(typeof(Field_XX_998.UTE))]
    [XmlInclude(typeof(Field_XX_998.LTD))]
    [XmlInclude(typeof(Field_XX_998.GRT))]
    [XmlInclude(typeof(Field_XX_998.LGM))]
    [XmlInclude(typeof(Field_XX_998.LTM))]
    [XmlInclude(typeof(Field_XX_998.LTS))]
    [XmlInclude(typeof(Field_XX_998.LGD))]
    [XmlInclude(typeof(Field_XX_998.GDC))]
    [XmlInclude(typeof(Field_XX_998.ELE))]
    [XmlInclude(typeof(Field_XX_998.GCM))]
    [XmlInclude(typeof(Field_XX_998.GCE))]
    [XmlInclude(typeof(Field_XX_998.GCN))]
    public class Field_XX_998 : TaggedField
    {
        /// <summary>
        /// Extra bytes that CharType accepts alongside digits. They are passed by UTE, LGM, LGS,
        /// LTM and LTS (SpecialZ or SpecialDot) and by ELE, LGD and LTD (SpecialDashDot); the other
        /// items pass null.
        /// </summary>
        private static readonly byte[] SpecialZ = new byte[] { 90 };
        private static readonly byte[] SpecialDot = new byte[] { 46 };
        private static readonly byte[] SpecialDashDot = new byte[] { 45, 46 };

        /// <summary>
        /// Parameterless constructor for deserialization. It sets no metadata and does not refine
        /// items, which is why Test calls RefineInfoItems before doing anything else.
        /// </summary>
        public Field_XX_998()
        {
        }

        /// <summary>
        /// Wraps an already parsed generic field, sets this field's mnemonic, condition and
        /// multiple-item structure, then types its items at once so they carry their mnemonics
        /// before Test is called.
        /// </summary>
        public Field_XX_998(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Geographic Sample Acquisition Location";
            Mnemonic = "GEO";
            this.CondCode = eCondition.Optional;
            this.Structure = eFieldStructure.MutipleInformationItems;
            // Must run after the base constructor has copied the subfields, since it reads
            // subfield 0 and rewrites its item list in place.
            this.RefineInfoItems();
        }

        /// <summary>
        /// Shape means the item layout matches 15 information items, as judged by FieldLevelTests.
        /// RefineInfoItems and the cross-item tests in Test are skipped when it is false, because
        /// their fixed indexes 0 to 14 assume that layout.
        /// </summary>
        public override bool ProperShape { get { return FieldLevelTests.ProperShapeInfoItems(this, 15); } }

        /// <summary>
        /// Maps each position in subfield 0 to its typed item: 0 UTE, 1 LTD, 2 LTM, 3 LTS, 4 LGD, 5
        /// LGM, 6 LGS, 7 ELE, 8 GDC, 9 GCM, 10 GCE, 11 GCN, 12 GRT, 13 OSI, 14 OCV. An item is
        /// replaced only when its tag and data are present, so empty positions stay generic.
        /// Calling it twice wraps an already typed item again, carrying over the same Data and
        /// Results.
        /// </summary>
        private void RefineInfoItems()
        {
            // Without the expected shape the indexes below might not exist, so the method leaves
            // every item untouched.
            if (!ProperShape)
                return;
            // Only the first subfield is refined; any later subfield keeps generic items.
            SubField subField = this.GetSubFieldAt(0);
            if (subField == null)
                return;
            // Each block tests presence before replacing, so a missing optional item at one
            // position does not stop the positions after it from being typed.
            int infoItemIndex1 = 0;
            if (this.InfoItemTagAndDataPresent(0, infoItemIndex1))
                subField.InformationItems[infoItemIndex1] = new Field_XX_998.UTE(subField.InformationItems[infoItemIndex1]);
            int infoItemIndex2 = 1;
            if (this.InfoItemTagAndDataPresent(0, infoItemIndex2))
                subField.InformationItems[infoItemIndex2] = new Field_XX_998.LTD(subField.InformationItems[infoItemIndex2]);
            int infoItemIndex3 = 2;
            if (this.InfoItemTagAndDataPresent(0, infoItemIndex3))
                subField.InformationItems[infoItemIndex3] = new Field_XX_998.LTM(subField.InformationItems[infoItemIndex3]);
            int infoItemIndex4 = 3;
            if (this.InfoItemTagAndDataPresent(0, infoItemIndex4))
                subField.InformationItems[infoItemIndex4] = new Field_XX_998.LTS(subField.InformationItems[infoItemIndex4]);
            int infoItemIndex5 = 4;
            if (this.InfoItemTagAndDataPresent(0, infoItemIndex5))
                subField.InformationItems[infoItemIndex5] = new Field_XX_998.LGD(subField.InformationItems[infoItemIndex5]);
            int infoItemIndex6 = 5;
            if (this.InfoItemTagAndDataPresent(0, infoItemIndex6))
                subField.InformationItems[infoItemIndex6] = new Field_XX_998.LGM(subField.InformationItems[infoItemIndex6]);
            int infoItemIndex7 = 6;
            if (this.InfoItemTagAndDataPresent(0, infoItemIndex7))
                subField.InformationItems[infoItemIndex7] = new Field_XX_998.LGS(subField.InformationItems[infoItemIndex7]);
            int infoItemIndex8 = 7;
            if (this.InfoItemTagAndDataPresent(0, infoItemIndex8))
                subField.InformationItems[infoItemIndex8] = new Field_XX_998.ELE(subField.InformationItems[infoItemIndex8]);
            int infoItemIndex9 = 8;
            if (this.InfoItemTagAndDataPresent(0, infoItemIndex9))
                subField.InformationItems[infoItemIndex9] = new Field_XX_998.GDC(subField.InformationItems[infoItemIndex9]);
            int infoItemIndex10 = 9;
            if (this.InfoItemTagAndDataPresent(0, infoItemIndex10))
                subField.InformationItems[infoItemIndex10] = new Field_XX_998.GCM(subField.InformationItems[infoItemIndex10]);
            int infoItemIndex11 = 10;
            if (this.InfoItemTagAndDataPresent(0, infoItemIndex11))
                subField.InformationItems[infoItemIndex11] = new Field_XX_998.GCE(subField.InformationItems[infoItemIndex11]);
            int infoItemIndex12 = 11;
            if (this.InfoItemTagAndDataPresent(0, infoItemIndex12))
                subField.InformationItems[infoItemIndex12] = new Field_XX_998.GCN(subField.InformationItems[infoItemIndex12]);
            int infoItemIndex13 = 12;
            if (this.InfoItemTagAndDataPresent(0, infoItemIndex13))
                subField.InformationItems[infoItemIndex13] = new Field_XX_998.GRT(subField.InformationItems[infoItemIndex13]);
            int infoItemIndex14 = 13;
            if (this.InfoItemTagAndDataPresent(0, infoItemIndex14))
                subField.InformationItems[infoItemIndex14] = new Field_XX_998.OSI(subField.InformationItems[infoItemIndex14]);
            int infoItemIndex15 = 14;
            // The last position is written with an inverted test and an early return, which
            // behaves the same as the preceding blocks: OCV replaces item 14 only when its tag and
            // data are present.
            if (!this.InfoItemTagAndDataPresent(0, infoItemIndex15))
                return;
            subField.InformationItems[infoItemIndex15] = new Field_XX_998.OCV(subField.InformationItems[infoItemIndex15]);
        }

        /// <summary>
        /// Order matters: items are typed first so that base.Test and TestInfoItems see the nested
        /// classes, and the shape gate sits between the count check and the checks that index items
        /// 0 to 14 directly.
        /// </summary>
        public override void Test()
        {
            // Covers fields built with the parameterless constructor, such as deserialized ones,
            // whose items were never refined.
            this.RefineInfoItems();
            base.Test();
            // The item count is reported even when the shape is wrong, so a malformed field still
            // gets a count result before the early return.
            this.Results.Add(FieldLevelTests.InfoItemCountAllOptional(this, 15));
            if (!ProperShape)
                return;
            // Cross-item checks come before TestInfoItems; each receives items looked up by fixed
            // position, so the position table in RefineInfoItems must stay in step with them.
            this.CoConditionalInfoItems();
            this.OneWayConditionalInfoItems();
            this.ConditionalDecimalsLat();
            this.ConditionalDecimalsLon();
            this.TestInfoItems();
        }

        /// <summary>
        /// Builds groups of positions that belong together and hands each group to CoConditional:
        /// latitude and longitude degrees (1, 4), minutes (2, 5), seconds (3, 6), and the UTM zone,
        /// easting and northing (9, 10, 11).
        /// </summary>
        public void CoConditionalInfoItems()
        {
            // Items are fetched in the order they are added to the lists below, not in position
            // order, so each list pairs the latitude part with its longitude counterpart.
            InformationItem informationItemAt1 = this.GetInformationItemAt(0, 1);
            InformationItem informationItemAt2 = this.GetInformationItemAt(0, 4);
            InformationItem informationItemAt3 = this.GetInformationItemAt(0, 2);
            InformationItem informationItemAt4 = this.GetInformationItemAt(0, 5);
            InformationItem informationItemAt5 = this.GetInformationItemAt(0, 3);
            InformationItem informationItemAt6 = this.GetInformationItemAt(0, 6);
            InformationItem informationItemAt7 = this.GetInformationItemAt(0, 9);
            InformationItem informationItemAt8 = this.GetInformationItemAt(0, 10);
            InformationItem informationItemAt9 = this.GetInformationItemAt(0, 11);
            List<InformationItem> informationItems1 = new List<InformationItem>();
            informationItems1.Add(informationItemAt1);
            informationItems1.Add(informationItemAt2);
            InformationItemLevelTests.CoConditional(informationItems1);
            List<InformationItem> informationItems2 = new List<InformationItem>();
            informationItems2.Add(informationItemAt3);
            informationItems2.Add(informationItemAt4);
            InformationItemLevelTests.CoConditional(informationItems2);
            List<InformationItem> informationItems3 = new List<InformationItem>();
            informationItems3.Add(informationItemAt5);
            informationItems3.Add(informationItemAt6);
            InformationItemLevelTests.CoConditional(informationItems3);
            // The UTM group is the only one with three members; zone, easting and northing are
            // checked together as a single group.
            List<InformationItem> informationItems4 = new List<InformationItem>();
            informationItems4.Add(informationItemAt7);
            informationItems4.Add(informationItemAt8);
            informationItems4.Add(informationItemAt9);
            InformationItemLevelTests.CoConditional(informationItems4);
        }

        /// <summary>
        /// Each list puts a finer or later item first and the item it relies on second, which is
        /// the order ConditionalByFirst receives them in: latitude seconds then minutes (3, 2),
        /// minutes then degrees (2, 1), the same for longitude (6, 5) and (5, 4), and the
        /// other-system value then its identifier (14, 13).
        /// </summary>
        public void OneWayConditionalInfoItems()
        {
            // Positions 2 and 5 are fetched twice because each appears as the second member of one
            // pair and the first member of another.
            InformationItem informationItemAt1 = this.GetInformationItemAt(0, 3);
            InformationItem informationItemAt2 = this.GetInformationItemAt(0, 2);
            InformationItem informationItemAt3 = this.GetInformationItemAt(0, 2);
            InformationItem informationItemAt4 = this.GetInformationItemAt(0, 1);
            InformationItem informationItemAt5 = this.GetInformationItemAt(0, 6);
            InformationItem informationItemAt6 = this.GetInformationItemAt(0, 5);
            InformationItem informationItemAt7 = this.GetInformationItemAt(0, 5);
            InformationItem informationItemAt8 = this.GetInformationItemAt(0, 4);
            // OCV at 14 is paired with OSI at 13; both of these are tagged Dependent and Optional
            // in their classes respectively.
            InformationItem informationItemAt9 = this.GetInformationItemAt(0, 14);
            InformationItem informationItemAt10 = this.GetInformationItemAt(0, 13);
            List<InformationItem> informationItems1 = new List<InformationItem>();
            informationItems1.Add(informationItemAt1);
            informationItems1.Add(informationItemAt2);
            InformationItemLevelTests.ConditionalByFirst(informationItems1);
            List<InformationItem> informationItems2 = new List<InformationItem>();
            informationItems2.Add(informationItemAt3);
            informationItems2.Add(informationItemAt4);
            InformationItemLevelTests.ConditionalByFirst(informationItems2);
            List<InformationItem> informationItems3 = new List<InformationItem>();
            informationItems3.Add(informationItemAt5);
            informationItems3.Add(informationItemAt6);
            InformationItemLevelTests.ConditionalByFirst(informationItems3);
            List<InformationItem> informationItems4 = new List<InformationItem>();
            informationItems4.Add(informationItemAt7);
            informationItems4.Add(informationItemAt8);
            InformationItemLevelTests.ConditionalByFirst(informationItems4);
            List<InformationItem> informationItems5 = new List<InformationItem>();
            informationItems5.Add(informationItemAt9);
            informationItems5.Add(informationItemAt10);
            InformationItemLevelTests.ConditionalByFirst(informationItems5);
        }

        /// <summary>
        /// Passes latitude degree, minute and second (positions 1, 2, 3) in that order as one list
        /// to xx998ConditionalDMS.
        /// </summary>
        public void ConditionalDecimalsLat()
        {
            InformationItem informationItemAt1 = this.GetInformationItemAt(0, 1);
            InformationItem informationItemAt2 = this.GetInformationItemAt(0, 2);
            InformationItem informationItemAt3 = this.GetInformationItemAt(0, 3);
            List<InformationItem> informationItems = new List<InformationItem>();
            informationItems.Add(informationItemAt1);
            informationItems.Add(informationItemAt2);
            informationItems.Add(informationItemAt3);
            InformationItemLevelTests.xx998ConditionalDMS(informationItems);
        }

        /// <summary>
        /// Mirrors ConditionalDecimalsLat for longitude, using positions 4, 5 and 6 in degree,
        /// minute, second order.
        /// </summary>
        public void ConditionalDecimalsLon()
        {
            InformationItem informationItemAt1 = this.GetInformationItemAt(0, 4);
            InformationItem informationItemAt2 = this.GetInformationItemAt(0, 5);
            InformationItem informationItemAt3 = this.GetInformationItemAt(0, 6);
            List<InformationItem> informationItems = new List<InformationItem>();
            informationItems.Add(informationItemAt1);
            informationItems.Add(informationItemAt2);
            informationItems.Add(informationItemAt3);
            InformationItemLevelTests.xx998ConditionalDMS(informationItems);
        }

        /// <summary>
        /// Item at position 7. It is Optional, unlike the coordinate parts, which are Dependent.
        /// </summary>
        public class ELE : InformationItem
        {
            public ELE()
            {
            }

            /// <summary>
            /// Every nested class has this pattern: take Data, Results and parent record and field
            /// identity from the generic item, then set its own mnemonic, description and
            /// condition.
            /// </summary>
            public ELE(InformationItem item)
            {
                this.Mnemonic = "ELE";
                this.ContentDescription = "elevation";
                this.Data = item.Data;
                this.Results = item.Results;
                this.ParentRecordType = item.ParentRecordType;
                this.ParentFieldNumber = item.ParentFieldNumber;
                this.CondCode = eCondition.Optional;
            }

            /// <summary>
            /// Appends three results after the base checks: characters limited to digits plus
            /// SpecialDashDot, a length of 1 to 8, and a numeric value between -422 and 8848
            /// inclusive. For example, "-422" passes, and "8849" fails only the range check.
            /// </summary>
            public override void Test()
            {
                base.Test();
                this.Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, SpecialDashDot));
                this.Results.Add(InformationItemLevelTests.CharCountRange(this, 1U, 8U));
                this.Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, -422, 8848));
            }
        }

        /// <summary>
        /// Item at position 10. It is checked only as digits of 1 to 6 characters; ValueOpaque is
        /// used in place of a range test.
        /// </summary>
        public class GCE : InformationItem
        {
            public GCE()
            {
            }

            public GCE(InformationItem item)
            {
                this.Mnemonic = "GCE";
                this.ContentDescription = "geographic coordinate universal transverse Mercator easting";
                this.Data = item.Data;
                this.Results = item.Results;
                this.ParentRecordType = item.ParentRecordType;
                this.ParentFieldNumber = item.ParentFieldNumber;
                this.CondCode = eCondition.Dependent;
            }

            public override void Test()
            {
                base.Test();
                this.Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, (byte[])null));
                this.Results.Add(InformationItemLevelTests.CharCountRange(this, 1U, 6U));
                this.Results.Add(InformationItemLevelTests.ValueOpaque(this));
            }
        }

        /// <summary>
        /// Item at position 9. Its custom Value check parses a zone number followed by one band
        /// letter.
        /// </summary>
        public class GCM : InformationItem
        {
            public GCM()
            {
            }

            public GCM(InformationItem item)
            {
                this.Mnemonic = "GCM";
                this.ContentDescription = "geographic coordinate universal transverse Mercator zone";
                this.Data = item.Data;
                this.Results = item.Results;
                this.ParentRecordType = item.ParentRecordType;
                this.ParentFieldNumber = item.ParentFieldNumber;
                this.CondCode = eCondition.Optional;
            }

            public override void Test()
            {
                base.Test();
                this.Results.Add(InformationItemLevelTests.CharType(this, eCharType.AlphaNumeric, (byte[])null));
                this.Results.Add(InformationItemLevelTests.CharCountRange(this, 2U, 3U));
                this.Results.Add(this.Value());
            }

            /// <summary>
            /// Splits the value by length. With 2 characters, byte 0 must parse as 1 to 9 and the
            /// band is at index 1. With 3 characters, the first two bytes must be 10 to 60 and the
            /// band is at index 2. Any other length fails at once. For example, "7X" and "32U"
            /// pass, while "61U" fails the zone range and "1234" fails the length test.
            /// </summary>
            private Result Value()
            {
                // The view description embeds the raw data, so every Result this method returns
                // names the value that was checked.
                string ViewDescription = string.Format("{0}: {1} Equals UTM Zone Number Followed By Latitudinal Band Designator", (object)"Value", (object)Ascii.ToString(this.Data));
                uint zoneStart;
                int length = this.Data.Length;
                // Data is read without a null check, so this depends on the item having data.
                // RefineInfoItems only creates GCM when its data is present.
                if (length == 2)
                {
                    byte[] data = new byte[]
                    {
                        this.Data[0]
                    };
                    string message = string.Format("Byte 1 Value {0} Does Not Equal 1 to 9", (object)Ascii.ToString(data));
                    uint value;
                    // ToNumber's success flag is kept separately because a byte that is not a
                    // digit must fail even if the out value happened to fall in range.
                    bool isNumber = Ascii.ToNumber(data, out value);
                    Result result = AssertTest.InclusiveRange(eLevel.One, ViewDescription, value, 1, 9, false);
                    // Both the parse result and the range result must pass; a range failure is
                    // reported with the byte-1 message, not the InclusiveRange result itself.
                    if (!isNumber || result.Results != eResult.Pass)
                        return new Result(eLevel.One, ViewDescription, eResult.Fail, message);
                    zoneStart = 1U;
                }
                else
                {
                    // Reached only when the length is not 2, so any length other than 2 or 3 is
                    // rejected here before any byte is read.
                    if (length != 3)
                        return new Result(eLevel.One, ViewDescription, eResult.Fail, "Length Not 2 or 3 Characters");
                    // The bytes taken here are range-checked by the byte-array overload of
                    // InclusiveRange, and no separate parse is done as in the two-character path.
                    byte[] data = ByteUtilities.SubSection((IList<byte>)this.Data, 0UL, 1UL, false);
                    string message = string.Format("Bytes 1 to 2 Value {0} Does Not Equal 10 to 60", (object)Ascii.ToString(data));
                    Result result = AssertTest.InclusiveRange(eLevel.One, ViewDescription, data, 10, 60, false);
                    if (result.Results != eResult.Pass)
                        return new Result(eLevel.One, ViewDescription, eResult.Fail, message);
                    zoneStart = 2U;
                }
                // zoneStart records where the zone digits end, so the band letter is read just
                // after them: position 1 for "7X", position 2 for "32U".
                byte[] data1 = ByteUtilities.SubSection((IList<byte>)this.Data, (ulong)zoneStart, 1UL, false);
                // The failure message reports zoneStart + 1 so that the byte position it names
                // counts from 1, matching the "Byte 1" wording used for the zone.
                if (!validBand(data1[0]))
                {
                    string message = string.Format("{0}: Byte {1} Value {2} Does Not Equal C to X, Excluding I, O", (object)"Value", (object)(zoneStart + 1U), (object)Ascii.ToString(data1));
                    return new Result(eLevel.One, ViewDescription, eResult.Fail, message);
                }
                else
                    return new Result(eLevel.One, ViewDescription, eResult.Pass, "");
            }

            private static bool validBand(byte latBandValue)
            {
                if (latBandValue >= (byte)67 && latBandValue <= (byte)88 && (latBandValue != (byte)73 && (int)latBandValue != 79))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Item at position 11. It is checked the same way as GCE but allows up to 8 digits.
        /// </summary>
        public class GCN : InformationItem
        {
            public GCN()
            {
            }

            public GCN(InformationItem item)
            {
                this.Mnemonic = "GCN";
                this.ContentDescription = "geographic coordinate universal transverse Mercator northing";
                this.Data = item.Data;
                this.Results = item.Results;
                this.ParentRecordType = item.ParentRecordType;
                this.ParentFieldNumber = item.ParentFieldNumber;
                this.CondCode = eCondition.Dependent;
            }

            public override void Test()
            {
                base.Test();
                this.Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, (byte[])null));
                this.Results.Add(InformationItemLevelTests.CharCountRange(this, 1U, 8U));
                this.Results.Add(InformationItemLevelTests.ValueOpaque(this));
            }
        }

        /// <summary>
        /// Item at position 8. Value accepts either an entry from Table 6 or any 3 to 6 character
        /// alphanumeric code.
        /// </summary>
        public class GDC : InformationItem
        {
            public GDC()
            {
            }

            public GDC(InformationItem item)
            {
                this.Mnemonic = "GDC";
                this.ContentDescription = "geodetic datum code";
                this.Data = item.Data;
                this.Results = item.Results;
                this.ParentRecordType = item.ParentRecordType;
                this.ParentFieldNumber = item.ParentFieldNumber;
                this.CondCode = eCondition.Optional;
            }

            public override void Test()
            {
                base.Test();
                this.Results.Add(InformationItemLevelTests.CharType(this, eCharType.AlphaNumeric, (byte[])null));
                this.Results.Add(InformationItemLevelTests.CharCountRange(this, 3U, 6U));
                this.Results.Add(this.Value());
            }

            /// <summary>
            /// Looks up the text in Table 6 first and returns that result directly when it passes.
            /// Otherwise it re-runs the length and character-type tests to decide whether the code
            /// is a valid user-defined one, and returns a single level-one Pass or Fail whose
            /// reason says which case applied.
            /// </summary>
            private Result Value()
            {
                string str = Ascii.ToString(this.Data);
                string reason = string.Format("{0} Member Of Table 6", (object)str);
                // The table result is returned as is on a pass, so its description comes from the
                // table check, not from the "Value" label used below.
                Result result1 = AnsiPelsalioTables_2011.Table6.ValueInTable(str, reason, "");
                if (result1.Results == eResult.Pass)
                    return result1;
                // These repeat the tests Test already adds, but here their outcomes only decide
                // this result; they are not added to Results a second time.
                Result result2 = InformationItemLevelTests.CharCountRange(this, 3U, 6U);
                Result result3 = InformationItemLevelTests.CharType(this, eCharType.AlphaNumeric, (byte[])null);
                if (result2.Results == eResult.Pass && result3.Results == eResult.Pass)
                {
                    reason = string.Format("{0} Not Member Of Table 6, But Is Valid User-Defined Format", (object)str);
                    return new Result(eLevel.One, "Value", eResult.Pass, reason);
                }
                else
                {
                    reason = string.Format("{0} Not Member Of Table 6, And Is Not Valid User-Defined Format", (object)str);
                    return new Result(eLevel.One, "Value", eResult.Fail, reason);
                }
            }
        }

        /// <summary>
        /// Item at position 12. It holds free Unicode text of 1 to 150 characters, and only its
        /// type and length are checked.
        /// </summary>
        public class GRT : InformationItem
        {
            public GRT()
            {
            }

            public GRT(InformationItem item)
            {
                this.Mnemonic = "GRT";
                this.ContentDescription = "geographic reference text";
                this.Data = item.Data;
                this.Results = item.Results;
                this.ParentRecordType = item.ParentRecordType;
                this.ParentFieldNumber = item.ParentFieldNumber;
                this.CondCode = eCondition.Optional;
            }

            public override void Test()
            {
                base.Test();
                this.Results.Add(InformationItemLevelTests.CharType(this, eCharType.Unicode, (byte[])null));
                this.Results.Add(InformationItemLevelTests.CharCountRange(this, 1U, 150U));
                this.Results.Add(InformationItemLevelTests.ValueOpaque(this));
            }
        }

        /// <summary>
        /// Item at position 4. It is Dependent and allows digits plus SpecialDashDot, 1 to 10
        /// characters.
        /// </summary>
        public class LGD : InformationItem
        {
            public LGD()
            {
            }

            public LGD(InformationItem item)
            {
                this.Mnemonic = "LGD";
                this.ContentDescription = "longitude degree value";
                this.Data = item.Data;
                this.Results = item.Results;
                this.ParentRecordType = item.ParentRecordType;
                this.ParentFieldNumber = item.ParentFieldNumber;
                this.CondCode = eCondition.Dependent;
            }

            public override void Test()
            {
                base.Test();
                this.Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, SpecialDashDot));
                this.Results.Add(InformationItemLevelTests.CharCountRange(this, 1U, 10U));
                // Accepts degrees from -180.0 to 180.0 inclusive. For example, "-180" and "179.5"
                // pass, while "180.01" fails.
                this.Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, -180.0, 180.0));
            }
        }

        /// <summary>
        /// Item at position 5. It allows digits plus SpecialDot, of 1 to 8 characters.
        /// </summary>
        public class LGM : InformationItem
        {
            public LGM()
            {
            }

            public LGM(InformationItem item)
            {
                this.Mnemonic = "LGM";
                this.ContentDescription = "longitude minute value";
                this.Data = item.Data;
                this.Results = item.Results;
                this.ParentRecordType = item.ParentRecordType;
                this.ParentFieldNumber = item.ParentFieldNumber;
                this.CondCode = eCondition.Dependent;
            }

            public override void Test()
            {
                base.Test();
                this.Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, SpecialDot));
                this.Results.Add(InformationItemLevelTests.CharCountRange(this, 1U, 8U));
                // The lower bound 0.0 and upper bound 60.0 are given to ValueRangeInclusiveLower.
                // LGS, LTM and LTS use the same call with the same bounds.
                this.Results.Add(InformationItemLevelTests.ValueRangeInclusiveLower(this, 0.0, 60.0));
            }
        }

        /// <summary>
        /// Item at position 6, the last of the longitude parts. Its checks are identical to LGM's.
        /// </summary>
        public class LGS : InformationItem
        {
            public LGS()
            {
            }

            public LGS(InformationItem item)
            {
                this.Mnemonic = "LGS";
                this.ContentDescription = "longitude second value";
                this.Data = item.Data;
                this.Results = item.Results;
                this.ParentRecordType = item.ParentRecordType;
                this.ParentFieldNumber = item.ParentFieldNumber;
                this.CondCode = eCondition.Dependent;
            }

            public override void Test()
            {
                base.Test();
                this.Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, SpecialDot));
                this.Results.Add(InformationItemLevelTests.CharCountRange(this, 1U, 8U));
                this.Results.Add(InformationItemLevelTests.ValueRangeInclusiveLower(this, 0.0, 60.0));
            }
        }

        /// <summary>
        /// Item at position 1. It allows digits plus SpecialDashDot, with a limit of 9 characters,
        /// one fewer than LGD's 10.
        /// </summary>
        public class LTD : InformationItem
        {
            public LTD()
            {
            }

            public LTD(InformationItem item)
            {
                this.Mnemonic = "LTD";
                this.ContentDescription = "latitude degree value";
                this.Data = item.Data;
                this.Results = item.Results;
                this.ParentRecordType = item.ParentRecordType;
                this.ParentFieldNumber = item.ParentFieldNumber;
                this.CondCode = eCondition.Dependent;
            }

            public override void Test()
            {
                base.Test();
                this.Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, SpecialDashDot));
                this.Results.Add(InformationItemLevelTests.CharCountRange(this, 1U, 9U));
                this.Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, -90.0, 90.0));
            }
        }

        /// <summary>
        /// Item at position 2. Its checks are identical to LGM's.
        /// </summary>
        public class LTM : InformationItem
        {
            public LTM()
            {
            }

            public LTM(InformationItem item)
            {
                this.Mnemonic = "LTM";
                this.ContentDescription = "latitude minute value";
                this.Data = item.Data;
                this.Results = item.Results;
                this.ParentRecordType = item.ParentRecordType;
                this.ParentFieldNumber = item.ParentFieldNumber;
                this.CondCode = eCondition.Dependent;
            }

            public override void Test()
            {
                base.Test();
                this.Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, SpecialDot));
                this.Results.Add(InformationItemLevelTests.CharCountRange(this, 1U, 8U));
                this.Results.Add(InformationItemLevelTests.ValueRangeInclusiveLower(this, 0.0, 60.0));
            }
        }

        /// <summary>
        /// Item at position 3. Its checks are identical to LGS's.
        /// </summary>
        public class LTS : InformationItem
        {
            public LTS()
            {
            }

            public LTS(InformationItem item)
            {
                this.Mnemonic = "LTS";
                this.ContentDescription = "latitude second value";
                this.Data = item.Data;
                this.Results = item.Results;
                this.ParentRecordType = item.ParentRecordType;
                this.ParentFieldNumber = item.ParentFieldNumber;
                this.CondCode = eCondition.Dependent;
            }

            public override void Test()
            {
                base.Test();
                this.Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, SpecialDot));
                this.Results.Add(InformationItemLevelTests.CharCountRange(this, 1U, 8U));
                this.Results.Add(InformationItemLevelTests.ValueRangeInclusiveLower(this, 0.0, 60.0));
            }
        }

        /// <summary>
        /// Item at position 14. It holds Unicode text of 1 to 126 characters. It is Dependent, and
        /// OneWayConditionalInfoItems pairs it with OSI.
        /// </summary>
        public class OCV : InformationItem
        {
            public OCV()
            {
            }

            public OCV(InformationItem item)
            {
                this.Mnemonic = "OCV";
                this.ContentDescription = "geographic coordinate other system value";
                this.Data = item.Data;
                this.Results = item.Results;
                this.ParentRecordType = item.ParentRecordType;
                this.ParentFieldNumber = item.ParentFieldNumber;
                // Marked Dependent, while the OSI identifier it is paired with is Optional.
                this.CondCode = eCondition.Dependent;
            }

            public override void Test()
            {
                base.Test();
                this.Results.Add(InformationItemLevelTests.CharType(this, eCharType.Unicode, (byte[])null));
                this.Results.Add(InformationItemLevelTests.CharCountRange(this, 1U, 126U));
                this.Results.Add(InformationItemLevelTests.ValueOpaque(this));
            }
        }

        /// <summary>
        /// Item at position 13. It holds Unicode text of 1 to 10 characters and names the
        /// coordinate system that OCV's value belongs to.
        /// </summary>
        public class OSI : InformationItem
        {
            public OSI()
            {
            }

            public OSI(InformationItem item)
            {
                this.Mnemonic = "OSI";
                this.ContentDescription = "geographic coordinate other system identifier";
                this.Data = item.Data;
                this.Results = item.Results;
                this.ParentRecordType = item.ParentRecordType;
                this.ParentFieldNumber = item.ParentFieldNumber;
                this.CondCode = eCondition.Optional;
            }

            public override void Test()
            {
                base.Test();
                this.Results.Add(InformationItemLevelTests.CharType(this, eCharType.Unicode, (byte[])null));
                this.Results.Add(InformationItemLevelTests.CharCountRange(this, 1U, 10U));
                this.Results.Add(InformationItemLevelTests.ValueOpaque(this));
            }
        }

        /// <summary>
        /// Item at position 0. It is the only item checked with an exact length instead of a range.
        /// </summary>
        public class UTE : InformationItem
        {
            public UTE()
            {
            }

            public UTE(InformationItem item)
            {
                this.Mnemonic = "UTE";
                this.ContentDescription = "universal time entry";
                this.Data = item.Data;
                this.Results = item.Results;
                this.ParentRecordType = item.ParentRecordType;
                this.ParentFieldNumber = item.ParentFieldNumber;
                this.CondCode = eCondition.Optional;
            }

            public override void Test()
            {
                base.Test();
                // Digits plus SpecialZ are the only characters allowed here.
                this.Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, SpecialZ));
                // Exactly 15 characters are required; a shorter or longer entry fails this result
                // even if ValueIsValidUTC accepts it.
                this.Results.Add(InformationItemLevelTests.CharCountEquals(this, 15U));
                this.Results.Add(InformationItemLevelTests.ValueIsValidUTC(this));
            }
        }
    }
}
