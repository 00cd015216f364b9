/*
 * Checks one tagged field, described in its summary as geographical information, made of repeating
 * subfields of sixteen information items each. The constructor sets the field's descriptive
 * properties and then calls RefineInfoItems, which rewraps each subfield's items, position by
 * position, into items that carry a specific value description. Test runs that refinement again,
 * then the base checks and the count checks. Only when ProperShape holds does it run the
 * cross-item checks. Those checks read items at fixed positions in every subfield and hand small
 * ordered groups of them to the shared tester classes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11.Fields
{
    /// <summary>
    /// Vocal Segment Geographical Information (SGEO)
    /// </summary>
    [XmlInclude(typeof(Info_11_032_GCE_2013))]
    [XmlInclude(typeof(Info_11_032_OCV_2013))]
    [XmlInclude(typeof(Info_11_032_OSI_2013))]
    [XmlInclude(typeof(Info_11_032_SIL_2013))]
    [XmlInclude(typeof(Info_11_032_SCT_2013))]
    [XmlInclude(typeof(Info_11_032_LTD_2013))]
    [XmlInclude(typeof(Info_11_032_LTM_2013))]
    [XmlInclude(typeof(Info_11_032_LTS_2013))]
    [XmlInclude(typeof(Info_11_032_LGD_2013))]
    [XmlInclude(typeof(Info_11_032_LGM_2013))]
    [XmlInclude(typeof(Info_11_032_LGS_2013))]
    [XmlInclude(typeof(Info_11_032_ELE_2013))]
    [XmlInclude(typeof(Info_11_032_GDC_2013))]
    [XmlInclude(typeof(InfoItem_11_032_GCM_2013))]
    [XmlInclude(typeof(Info_11_032_GCN_2013))]
    [XmlInclude(typeof(Info_11_032_GRT_2013))]
    public class Field_11_032_An2013 : TaggedField
    {
        #region Constructors and Initializers

        /// <summary>
        /// Leaves every property at its default; XmlSerializer needs a parameterless constructor to
        /// create the object while reading XML.
        /// </summary>
        public Field_11_032_An2013()
        {
        }

        /// <summary>
        /// Builds the field from an already parsed TaggedField; the descriptive settings below are
        /// fixed for this field, and the refinement at the end works on the subfields as they stand
        /// after base(baseField).
        /// </summary>
        public Field_11_032_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription =
                "Vocal Segment " +
                "Geographical Information";
            Mnemonic = "SGEO";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            // Done last so the items already present are typed before anything reads or tests
            // them; Test calls it again before checking.
            RefineInfoItems();
        }

        #endregion

        /// <summary>
        /// True only when the subfield count is between 1 and 600000 inclusive and every subfield
        /// holds exactly 16 items; for example, 3 subfields with 16, 16 and 15 items give false,
        /// and a field with no subfields gives false.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                if (SubFields.Count >= 1 &&
                    SubFields.Count <= 600000)
                {
                    // The count of 16 matches the sixteen positions RefineInfoItems handles and
                    // the highest position the cross-item checks read.
                    return SubFields.All(sf => sf.InformationItems.Count == 16);
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Replaces the items at positions 0 to 15 of each subfield with wrappers built from the
        /// old item and a matching value description, in the fixed order SIL, SCT, LTD, LTM, LTS,
        /// LGD, LGM, LGS, ELE, GDC, GCM, GCE, GCN, GRT, OSI, OCV.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (var sf in SubFields)
            {
                var idx = 0;
                // If the first item's tag is missing, the whole subfield is left as it is, even
                // when later items are present.
                if (sf.InfoItemTagPresent(idx))
                {
                    sf.InformationItems[idx] = new InformationItem(sf.InformationItems[idx], new Info_11_032_SIL_2013());
                    // idx advances whether or not an item was replaced, so each description stays
                    // bound to its position; a missing tag at position 4 skips only LTS, and
                    // position 5 still gets LGD.
                    idx++;
                    if (sf.InfoItemTagPresent(idx))
                    {
                        sf.InformationItems[idx] = new InformationItem(sf.InformationItems[idx], new Info_11_032_SCT_2013());
                    }
                    idx++;
                    if (sf.InfoItemTagPresent(idx))
                    {
                        sf.InformationItems[idx] = new InformationItem(sf.InformationItems[idx], new Info_11_032_LTD_2013());
                    }
                    idx++;
                    if (sf.InfoItemTagPresent(idx))
                    {
                        sf.InformationItems[idx] = new InformationItem(sf.InformationItems[idx], new Info_11_032_LTM_2013());
                    }
                    idx++;
                    if (sf.InfoItemTagPresent(idx))
                    {
                        sf.InformationItems[idx] = new InformationItem(sf.InformationItems[idx], new Info_11_032_LTS_2013());
                    }
                    idx++;
                    if (sf.InfoItemTagPresent(idx))
                    {
                        sf.InformationItems[idx] = new InformationItem(sf.InformationItems[idx], new Info_11_032_LGD_2013());
                    }
                    idx++;
                    if (sf.InfoItemTagPresent(idx))
                    {
                        sf.InformationItems[idx] = new InformationItem(sf.InformationItems[idx], new Info_11_032_LGM_2013());
                    }
                    idx++;
                    if (sf.InfoItemTagPresent(idx))
                    {
                        sf.InformationItems[idx] = new InformationItem(sf.InformationItems[idx], new Info_11_032_LGS_2013());
                    }
                    idx++;
                    if (sf.InfoItemTagPresent(idx))
                    {
                        sf.InformationItems[idx] = new InformationItem(sf.InformationItems[idx], new Info_11_032_ELE_2013());
                    }
                    idx++;
                    if (sf.InfoItemTagPresent(idx))
                    {
                        sf.InformationItems[idx] = new InformationItem(sf.InformationItems[idx], new Info_11_032_GDC_2013());
                    }
                    idx++;
                    if (sf.InfoItemTagPresent(idx))
                    {
                        // Position 10 gets its own subclass rather than the generic
                        // InformationItem with a description, so whatever that subclass overrides
                        // applies at this position only.
                        sf.InformationItems[idx] = new InfoItem_11_032_GCM_2013(sf.InformationItems[idx]);
                    }
                    idx++;
                    if (sf.InfoItemTagPresent(idx))
                    {
                        sf.InformationItems[idx] = new InformationItem(sf.InformationItems[idx], new Info_11_032_GCE_2013());
                    }
                    idx++;
                    if (sf.InfoItemTagPresent(idx))
                    {
                        sf.InformationItems[idx] = new InformationItem(sf.InformationItems[idx], new Info_11_032_GCN_2013());
                    }
                    idx++;
                    if (sf.InfoItemTagPresent(idx))
                    {
                        sf.InformationItems[idx] = new InformationItem(sf.InformationItems[idx], new Info_11_032_GRT_2013());
                    }
                    idx++;
                    if (sf.InfoItemTagPresent(idx))
                    {
                        sf.InformationItems[idx] = new InformationItem(sf.InformationItems[idx], new Info_11_032_OSI_2013());
                    }
                    idx++;
                    if (sf.InfoItemTagPresent(idx))
                    {
                        sf.InformationItems[idx] = new InformationItem(sf.InformationItems[idx], new Info_11_032_OCV_2013());
                    }
                }
            }
        }

        /// <summary>
        /// Order matters: refinement first so the base checks see typed items, then the count
        /// checks whose outcomes go into Results, then the cross-item checks only when the shape is
        /// proper.
        /// </summary>
        public override void Test()
        {
            RefineInfoItems();
            base.Test();

            // Reports a field with fewer than 1 or more than 600000 subfields.
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1u, 600000u));
            // Checks each subfield's item count against 16, passing the list 2 to 16 and a final
            // 0; how the list and the 0 are read is up to the tester.
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 16u,
                new List<uint> { 2u, 3u, 4u, 5u, 6u, 7u, 8u, 9u, 10u, 11u, 12u, 13u, 14u, 15u, 16u }, 0u);

            // The checks below read items up to position 15 in every subfield, so a field with a
            // short or long subfield skips them; the count checks above already report that
            // problem.
            if (ProperShape)
            {
                CoConditionalInfoItems();

                OneWayConditionalInfoItems();

                ConditionalDecimalsLat();

                ConditionalDecimalsLon();

                TestInfoItems();
            }
        }

        /// <summary>
        /// For every subfield, groups items whose presence is tied together and passes each group
        /// to CoConditional: positions 2 with 5, 3 with 6, 4 with 7, and 10, 11 and 12 as a group
        /// of three.
        /// </summary>
        public void CoConditionalInfoItems()
        {
            foreach (var subField in SubFields)
            {
                List<InformationItem> coConditionalListLat = new List<InformationItem>
                {
                    subField.GetInformationItemAt(2),
                    subField.GetInformationItemAt(5)
                };
                List<InformationItem> coConditionalListLatDeg = new List<InformationItem>
                {
                    subField.GetInformationItemAt(3),
                    subField.GetInformationItemAt(6)
                };
                List<InformationItem> coConditionalListLatMin = new List<InformationItem>
                {
                    subField.GetInformationItemAt(4),
                    subField.GetInformationItemAt(7)
                };
                List<InformationItem> coConditionalListAll3 = new List<InformationItem>
                {
                    subField.GetInformationItemAt(10),
                    subField.GetInformationItemAt(11),
                    subField.GetInformationItemAt(12)
                };

                InformationItemLevelTester.CoConditional(coConditionalListLat);
                InformationItemLevelTester.CoConditional(coConditionalListLatDeg);
                InformationItemLevelTester.CoConditional(coConditionalListLatMin);
                InformationItemLevelTester.CoConditional(coConditionalListAll3);
            }
        }

        /// <summary>
        /// Builds ordered pairs for ConditionalByFirst: (4, 3), (3, 2), (7, 6), (6, 5) and (15,
        /// 14); order inside each list matters because the tester treats the first item differently
        /// from the second.
        /// </summary>
        public void OneWayConditionalInfoItems()
        {
            foreach (var subField in SubFields)
            {
                List<InformationItem> ltd = new List<InformationItem>
                {
                    subField.GetInformationItemAt(4),
                    subField.GetInformationItemAt(3)
                };
                List<InformationItem> lts = new List<InformationItem>
                {
                    subField.GetInformationItemAt(3),
                    subField.GetInformationItemAt(2)
                };

                List<InformationItem> lgd = new List<InformationItem>
                {
                    subField.GetInformationItemAt(7),
                    subField.GetInformationItemAt(6)
                };
                List<InformationItem> lgs = new List<InformationItem>
                {
                    subField.GetInformationItemAt(6),
                    subField.GetInformationItemAt(5)
                };

                // This pair uses the two last positions, 15 and 14, with 15 first.
                List<InformationItem> all = new List<InformationItem>
                {
                    subField.GetInformationItemAt(15),
                    subField.GetInformationItemAt(14)
                };

                InformationItemLevelTester.ConditionalByFirst(ltd);
                InformationItemLevelTester.ConditionalByFirst(lts);

                InformationItemLevelTester.ConditionalByFirst(lgd);
                InformationItemLevelTester.ConditionalByFirst(lgs);
                InformationItemLevelTester.ConditionalByFirst(all);
            }
        }

        /// <summary>
        /// Determine if the latitude has too many decimal places based
        /// on whether the decimal minutes or seconds are null or not.
        /// </summary>
        public void ConditionalDecimalsLat()
        {
            // Gathers positions 2, 3 and 4 in that order for every subfield; the comparison of
            // decimals itself happens inside xx998ConditionalDMS.
            foreach (var subField in SubFields)
            {
                var lts = subField.GetInformationItemAt(2);
                var degLat = subField.GetInformationItemAt(3);
                var minLat = subField.GetInformationItemAt(4);

                List<InformationItem> l = new List<InformationItem> { lts, degLat, minLat };

                InformationItemLevelTester.xx998ConditionalDMS(l);
            }
        }

        /// <summary>
        /// Determine if the longitude has too many decimal places based
        /// on whether the decimal minutes or seconds are null or not.
        /// </summary>
        public void ConditionalDecimalsLon()
        {
            // Mirrors ConditionalDecimalsLat, but on positions 5, 6 and 7, in the same order.
            foreach (var subField in SubFields)
            {
                var lgs = subField.GetInformationItemAt(5);
                var degLon = subField.GetInformationItemAt(6);
                var minLon = subField.GetInformationItemAt(7);

                List<InformationItem> l = new List<InformationItem> { lgs, degLon, minLon };

                InformationItemLevelTester.xx998ConditionalDMS(l);
            }
        }
    }
}
