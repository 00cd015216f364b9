/*
 * Models a tagged field made of repeating subfields, each expected to hold exactly four
 * information items. The converting constructor sets the field's descriptive properties. If the
 * shape holds, it then replaces each subfield's four generic items with the nested GMT, NAV, OWN
 * and PRO types, in that position order, so each position gets its own checks. Test repeats that
 * replacement and then runs the field-level, subfield-count and item checks. Each nested type's
 * Test adds its format checks to the Results it took over from the generic item.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    /// <summary>
    /// XmlInclude lets XmlSerializer recognise the four nested item types where a plain
    /// InformationItem is declared.
    /// </summary>
    [XmlInclude(typeof(GMT))]
    [XmlInclude(typeof(NAV))]
    [XmlInclude(typeof(OWN))]
    [XmlInclude(typeof(PRO))]
    public class Field_XX_902 : TaggedField
    {
        /// <summary>
        /// This single byte is passed as the third argument of GMT's numeric character check, where
        /// the other nested items pass null.
        /// </summary>
        private static readonly byte[] SpecialZ = {90};

        public Field_XX_902() {}

        /// <summary>
        /// Builds from the parsed field through the base constructor, then fills in the descriptive
        /// properties. RefineInfoItems has to come last because ProperShape reads SubFields.
        /// </summary>
        public Field_XX_902(TaggedField baseField) :
            base(baseField)
        {
            ContentDescription = "Annotation Information";
            Mnemonic = "ANN";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }

        #region Implementation of Field

        /// <summary>
        /// True only when there is at least one subfield and every subfield has exactly four items.
        /// For example, subfields holding 4 and 4 items pass; 4 and 3 fail at the second subfield;
        /// no subfields at all also fail.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                if (SubFields.Count >= 1)
                {
                    foreach (SubField subField in SubFields)
                    {
                        int infoItemCount = subField.InformationItems.Count;
                        if (infoItemCount != 4)
                            return false;
                    }

                    return true;
                }
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Rewraps positions 0 to 3 of every subfield as GMT, NAV, OWN and PRO. The ProperShape
        /// gate guarantees those four indices exist in every subfield, so a malformed field is left
        /// with its generic items.
        /// </summary>
        private void RefineInfoItems()
        {
            if (!ProperShape)
                return;

            foreach (SubField subField in SubFields)
            {
                subField.InformationItems[0] = new GMT(subField.InformationItems[0]);
                subField.InformationItems[1] = new NAV(subField.InformationItems[1]);
                subField.InformationItems[2] = new OWN(subField.InformationItems[2]);
                subField.InformationItems[3] = new PRO(subField.InformationItems[3]);
            }
        }

        #region Overrides of Field

        /// <summary>
        /// Wrapping first puts the typed items in place before any checks run. That includes an
        /// instance built by the parameterless constructor, where the converting constructor's
        /// wrapping never happened. The item-level checks come last, through TestInfoItems.
        /// </summary>
        public override void Test()
        {
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTests.SubFieldCountGreaterThanEqual(this, 1));
            SubFieldLevelTests.InfoItemCountMandatoryAllSubfields(this, 4);

            TestInfoItems();
        }

        #endregion

        #region Nested type: GMT

        /// <summary>
        /// Position 0 of each subfield must be exactly 15 characters, numeric with SpecialZ as the
        /// extra argument, and must pass the UTC-value check.
        /// </summary>
        public class GMT : InformationItem
        {
            public GMT() { }

            /// <summary>
            /// Takes over the source item's data, results and parent identifiers, and marks the
            /// item mandatory. NAV, OWN and PRO follow the same pattern.
            /// </summary>
            public GMT(InformationItem item)
            {
                Mnemonic = "GMT";
                ContentDescription = "Greenwich mean time";
                Data = item.Data;
                Results = item.Results;
                ParentFieldNumber = item.ParentFieldNumber;
                ParentRecordType = item.ParentRecordType;
                CondCode = eCondition.Mandatory;
            }

            #region Overrides of InformationItem

            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric,
                                                               SpecialZ));
                Results.Add(InformationItemLevelTests.CharCountEquals(this, 15));
                Results.Add(InformationItemLevelTests.ValueIsValidUTC(this));
            }

            #endregion
        }

        #endregion

        #region Nested type: NAV

        /// <summary>
        /// Position 1 must be Unicode text of 1 to 64 characters and pass the opaque-value check.
        /// OWN, at position 2, applies identical limits.
        /// </summary>
        public class NAV : InformationItem
        {
            public NAV() { }

            public NAV(InformationItem item)
            {
                Mnemonic = "NAV";
                ContentDescription = "processing algorithm name / version";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Mandatory;
            }

            #region Overrides of InformationItem

            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Unicode, null));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 64));
                Results.Add(InformationItemLevelTests.ValueOpaque(this));
            }

            #endregion
        }

        #endregion

        #region Nested type: OWN

        public class OWN : InformationItem
        {
            public OWN() { }

            public OWN(InformationItem item)
            {
                Mnemonic = "OWN";
                ContentDescription = "algorithm owner";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Mandatory;
            }

            #region Overrides of InformationItem

            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Unicode, null));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 64));
                Results.Add(InformationItemLevelTests.ValueOpaque(this));
            }

            #endregion
        }

        #endregion

        #region Nested type: PRO

        /// <summary>
        /// Position 3 gets the same checks as NAV and OWN, except that its length limit rises to
        /// 255 characters.
        /// </summary>
        public class PRO : InformationItem
        {
            public PRO() { }

            public PRO(InformationItem item)
            {
                Mnemonic = "PRO";
                ContentDescription = "process description";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Mandatory;
            }

            #region Overrides of InformationItem

            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Unicode, null));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 255));
                Results.Add(InformationItemLevelTests.ValueOpaque(this));
            }

            #endregion
        }

        #endregion
    }
}
