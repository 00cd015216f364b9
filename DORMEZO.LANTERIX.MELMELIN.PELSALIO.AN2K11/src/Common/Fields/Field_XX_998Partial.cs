/*
 * Sets up field xx.998 as a tagged field whose first subfield holds up to 15 information items,
 * and validates it. The copy constructor names the field and calls RefineInfoItems. When the shape
 * is right, that method replaces each present item at positions 0 to 14 of subfield 0 with the
 * typed class for that position, so the item-specific Test overrides apply. Test refines again,
 * runs the base test and an item-count check, and, if the shape is right, runs cross-item checks:
 * co-conditional groups, one-way conditionals, the latitude and longitude degree, minute and
 * second rules, and finally TestInfoItems.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using Tagged = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields
{
    ///<summary>
    ///Field xx.998
    ///</summary>
    public partial class Field_XX_998 : Tagged.Field
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Field_XX_998()
        {
        }
        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="baseField"></param>
        public Field_XX_998(Tagged.Field baseField)
            : base(baseField)
        {
            // Only the copy constructor sets these properties and refines the items; the
            // parameterless constructor does neither.
            Name = "Geographic Sample Acquisition Location";
            Abbreviation = "GEO";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;
            // Runs after base(baseField) and the property assignments, so refinement works on the
            // field the base constructor has set up.
            RefineInfoItems();
        }
        /// <summary>
        /// <see cref="Tagged.Field.ProperShape"/>
        /// </summary>
        public override bool ProperShape
        {
            // Evaluated on every read; 15 matches the number of item positions that
            // RefineInfoItems maps.
            get { return FieldLevelTests.ProperShapeInfoItems(this, 15); }
        }
        /// <summary>
        /// Refines InformationItems for the first Subfield in this Field
        /// </summary>
        private void RefineInfoItems()
        {
            // Typed wrappers are placed only into a correctly shaped field, and a missing first
            // subfield also leaves every item untouched.
            if (ProperShape == false) return;
            Tagged.SubField subfield0 = SubFieldUtilities.GetSubFieldAt(this, 0);
            if (subfield0 == null) return;
            // Each position maps to one fixed class: 0 UTE, 1 to 3 LTD, LTM and LTS, 4 to 6 LGD,
            // LGM and LGS, 7 ELE, 8 GDC, 9 to 11 GCM, GCE and GCN, 12 GRT, 13 OSI, 14 OCV. A
            // position for which InfoItemTagAndDataPresent is false keeps its item as it was.
            int count = 0;
            if (SubFieldUtilities.InfoItemTagAndDataPresent(this, 0, count))
            {
                // The typed item replaces the generic one in the same slot, so later lookups by
                // position find the typed class.
                subfield0.InformationItems[count] = new UTE(subfield0.InformationItems[count]);
            }
            count = 1;
            if (SubFieldUtilities.InfoItemTagAndDataPresent(this, 0, count))
            {
                subfield0.InformationItems[count] = new LTD(subfield0.InformationItems[count]);
            }
            count = 2;
            if (SubFieldUtilities.InfoItemTagAndDataPresent(this, 0, count))
            {
                subfield0.InformationItems[count] = new LTM(subfield0.InformationItems[count]);
            }
            count = 3;
            if (SubFieldUtilities.InfoItemTagAndDataPresent(this, 0, count))
            {
                subfield0.InformationItems[count] = new LTS(subfield0.InformationItems[count]);
            }
            count = 4;
            if (SubFieldUtilities.InfoItemTagAndDataPresent(this, 0, count))
            {
                subfield0.InformationItems[count] = new LGD(subfield0.InformationItems[count]);
            }
            count = 5;
            if (SubFieldUtilities.InfoItemTagAndDataPresent(this, 0, count))
            {
                subfield0.InformationItems[count] = new LGM(subfield0.InformationItems[count]);
            }
            count = 6;
            if (SubFieldUtilities.InfoItemTagAndDataPresent(this, 0, count))
            {
                subfield0.InformationItems[count] = new LGS(subfield0.InformationItems[count]);
            }
            count = 7;
            if (SubFieldUtilities.InfoItemTagAndDataPresent(this, 0, count))
            {
                subfield0.InformationItems[count] = new ELE(subfield0.InformationItems[count]);
            }
            count = 8;
            if (SubFieldUtilities.InfoItemTagAndDataPresent(this, 0, count))
            {
                subfield0.InformationItems[count] = new GDC(subfield0.InformationItems[count]);
            }
            count = 9;
            if (SubFieldUtilities.InfoItemTagAndDataPresent(this, 0, count))
            {
                subfield0.InformationItems[count] = new GCM(subfield0.InformationItems[count]);
            }
            count = 10;
            if (SubFieldUtilities.InfoItemTagAndDataPresent(this, 0, count))
            {
                subfield0.InformationItems[count] = new GCE(subfield0.InformationItems[count]);
            }
            count = 11;
            if (SubFieldUtilities.InfoItemTagAndDataPresent(this, 0, count))
            {
                subfield0.InformationItems[count] = new GCN(subfield0.InformationItems[count]);
            }
            count = 12;
            if (SubFieldUtilities.InfoItemTagAndDataPresent(this, 0, count))
            {
                subfield0.InformationItems[count] = new GRT(subfield0.InformationItems[count]);
            }
            count = 13;
            if (SubFieldUtilities.InfoItemTagAndDataPresent(this, 0, count))
            {
                subfield0.InformationItems[count] = new OSI(subfield0.InformationItems[count]);
            }
            count = 14;
            if (SubFieldUtilities.InfoItemTagAndDataPresent(this, 0, count))
            {
                // When Test calls this method again, an item that is already typed is wrapped once
                // more in a new object of the same class.
                subfield0.InformationItems[count] = new OCV(subfield0.InformationItems[count]);
            }
        }
        /// <summary>
        /// <see cref="Classes.Tagged.Field.Test"/>
        /// </summary>
        public override void Test()
        {
            // Runs again here so that the items are typed for this test pass, including for fields
            // built with the parameterless constructor, which never refines.
            RefineInfoItems();
            base.Test();
            // Added before the shape test, so the item count is recorded even for a badly shaped
            // field.
            Results.Add(FieldLevelTests.InfoItemCountAllOptional(this, 15));
            // The cross-item checks read items by position, so they are skipped when the shape is
            // wrong.
            if (ProperShape == false) return;
            CoConditionalInfoItems();
            OneWayConditionalInfoItems();
            ConditionalDecimalsLat();
            ConditionalDecimalsLon();
            // Runs last, after all cross-item checks.
            TestInfoItems();
        }

        /// <summary>
        /// Tests for CoConditional InformationItems
        /// </summary>
        private void CoConditionalInfoItems()
        {
            #region Lists
            // Items are grouped by position: 1 with 4, 2 with 5, 3 with 6, and 9, 10 and 11
            // together. As placed by RefineInfoItems these are LTD with LGD, LTM with LGM, LTS
            // with LGS, and GCM, GCE and GCN.
            IInformationItem utc = SubFieldUtilities.GetInformationItemAt(this, 0, 1);
            IInformationItem dms = SubFieldUtilities.GetInformationItemAt(this, 0, 4);
            System.Collections.Generic.List<IInformationItem> l0 = new System.Collections.Generic.List<IInformationItem>
            {
                utc,
                dms
            };
            IInformationItem hms = SubFieldUtilities.GetInformationItemAt(this, 0, 2);
            IInformationItem dmm = SubFieldUtilities.GetInformationItemAt(this, 0, 5);
            System.Collections.Generic.List<IInformationItem> l1 = new System.Collections.Generic.List<IInformationItem>
            {
                hms,
                dmm
            };
            IInformationItem hmmm = SubFieldUtilities.GetInformationItemAt(this, 0, 3);
            IInformationItem dmmm = SubFieldUtilities.GetInformationItemAt(this, 0, 6);
            System.Collections.Generic.List<IInformationItem> l2 = new System.Collections.Generic.List<IInformationItem>
            {
                hmmm,
                dmmm
            };
            IInformationItem gcm = SubFieldUtilities.GetInformationItemAt(this, 0, 9);
            IInformationItem gce = SubFieldUtilities.GetInformationItemAt(this, 0, 10);
            IInformationItem gcn = SubFieldUtilities.GetInformationItemAt(this, 0, 11);
            System.Collections.Generic.List<IInformationItem> l3 = new System.Collections.Generic.List<IInformationItem>
            {
                gcm,
                gce,
                gcn
            };
            #endregion
            #region Tests
            // Each group is handed to CoConditional as its own list, one call per group.
            InformationItemLevelTests.CoConditional(l0);
            InformationItemLevelTests.CoConditional(l1);
            InformationItemLevelTests.CoConditional(l2);
            InformationItemLevelTests.CoConditional(l3);
            #endregion
        }
        /// <summary>
        /// Tests for OneWayConditionals
        /// </summary>
        private void OneWayConditionalInfoItems()
        {
            #region Based on LTD
            // The first item of each list is the one ConditionalByFirst conditions on. The lists
            // pair positions 3 with 2, 2 with 1, 6 with 5, 5 with 4, and 14 with 13, so positions
            // 2 and 5 each appear twice, once second and once first.
            IInformationItem ltd = SubFieldUtilities.GetInformationItemAt(this, 0, 3);
            IInformationItem ltm = SubFieldUtilities.GetInformationItemAt(this, 0, 2);
            System.Collections.Generic.List<IInformationItem> l0 = new System.Collections.Generic.List<IInformationItem>
            {
                ltd,
                ltm
            };
            #endregion
            #region Based on Minutes
            IInformationItem lts = SubFieldUtilities.GetInformationItemAt(this, 0, 1);
            System.Collections.Generic.List<IInformationItem> l1 = new System.Collections.Generic.List<IInformationItem>
            {
                ltm,
                lts
            };
            #endregion
            #region Based on LGD
            IInformationItem lgd = SubFieldUtilities.GetInformationItemAt(this, 0, 6);
            IInformationItem lgm = SubFieldUtilities.GetInformationItemAt(this, 0, 5);
            System.Collections.Generic.List<IInformationItem> l2 = new System.Collections.Generic.List<IInformationItem>
            {
                lgd,
                lgm
            };
            #endregion
            #region Based on Minutes
            IInformationItem lgs = SubFieldUtilities.GetInformationItemAt(this, 0, 4);
            System.Collections.Generic.List<IInformationItem> l3 = new System.Collections.Generic.List<IInformationItem>
            {
                lgm,
                lgs
            };
            #endregion
            #region UTM
            IInformationItem ocv = SubFieldUtilities.GetInformationItemAt(this, 0, 14);
            IInformationItem osi = SubFieldUtilities.GetInformationItemAt(this, 0, 13);
            System.Collections.Generic.List<IInformationItem> l4 = new System.Collections.Generic.List<IInformationItem>
            {
                ocv,
                osi
            };
            #endregion
            #region Test
            // Each of the five lists is checked by its own call, in the order they were built.
            InformationItemLevelTests.ConditionalByFirst(l0);
            InformationItemLevelTests.ConditionalByFirst(l1);
            InformationItemLevelTests.ConditionalByFirst(l2);
            InformationItemLevelTests.ConditionalByFirst(l3);
            InformationItemLevelTests.ConditionalByFirst(l4);
            #endregion
        }
        /// <summary>
        /// Latitudinal Decimal DMS Lists
        /// </summary>
        private void ConditionalDecimalsLat()
        {
            // Positions 1 to 3 hold LTD, LTM and LTS after refinement, and are passed in that
            // order to the field-specific xx998ConditionalDMS helper.
            IInformationItem ltd = SubFieldUtilities.GetInformationItemAt(this, 0, 1);
            IInformationItem ltm = SubFieldUtilities.GetInformationItemAt(this, 0, 2);
            IInformationItem lts = SubFieldUtilities.GetInformationItemAt(this, 0, 3);
            System.Collections.Generic.List<IInformationItem> l0 = new System.Collections.Generic.List<IInformationItem>
            {
                ltd,
                ltm,
                lts
            };
            InformationItemLevelTests.xx998ConditionalDMS(l0);
        }
        /// <summary>
        /// Longitude Decimal DMS Lists
        /// </summary>
        private void ConditionalDecimalsLon()
        {
            // Positions 4 to 6 hold LGD, LGM and LGS, passed in the same order as the latitude
            // list to the same helper.
            IInformationItem lgd = SubFieldUtilities.GetInformationItemAt(this, 0, 4);
            IInformationItem lgm = SubFieldUtilities.GetInformationItemAt(this, 0, 5);
            IInformationItem lgs = SubFieldUtilities.GetInformationItemAt(this, 0, 6);
            System.Collections.Generic.List<IInformationItem> l0 = new System.Collections.Generic.List<IInformationItem>
            {
                lgd,
                lgm,
                lgs
            };
            InformationItemLevelTests.xx998ConditionalDMS(l0);
        }
    }
}
