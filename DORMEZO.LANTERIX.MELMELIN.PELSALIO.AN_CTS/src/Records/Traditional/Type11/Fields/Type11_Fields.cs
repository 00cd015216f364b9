/*
 * Defines the tagged field classes of a Type 11 record for the 2013 rules, each one built by
 * copying an already parsed TaggedField. The copy constructors set the field's description,
 * mnemonic, condition and structure, then replace raw information items with items that carry
 * value descriptions, so later checks can validate each value. Test() then runs the base checks
 * and records count or range results, and runs the per-item tests only when ProperShape holds. The
 * parameterless constructors and XmlInclude attributes let XmlSerializer create these classes and
 * recognise the value description types they hold, but those constructors set no metadata.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Untagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.TestFactories;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Containers;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11.Fields
{
    //=========================================================================

    [XmlInclude(typeof(Info_11_005_CSC_2013))]
    [XmlInclude(typeof(Info_11_005_POC_2013))]
    [XmlInclude(typeof(Info_11_005_STC_2013))]
    [XmlInclude(typeof(Info_11_005_SON_2013))]
    public class Field_11_005_An2013: TaggedField
    {
        //---------------------------------------------------------------------

        public Field_11_005_An2013()
        {
        }

        //---------------------------------------------------------------------

        public Field_11_005_An2013(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Voice Recording Source Organization";
            Mnemonic = "VRSO";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;
            // Runs after base(baseField) has copied the subfields, because refining reads and
            // rewrites SubFields[0].
            RefineInfoItems();
        }

        //---------------------------------------------------------------------

        public override bool ProperShape
        {
            get
            {
                // Hands the expected item count of four to the shared tester instead of checking
                // the subfield layout here.
                return FieldLevelTester.ProperShapeInfoItems(
                    this, 4);
            }
        }

        //---------------------------------------------------------------------

        protected virtual void RefineInfoItems()
        {
            // The field's values are several information items inside one subfield, so only the
            // first subfield is refined.
            SubField subField = SubFields[0];

            // STC.
            if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
            {
                // Builds a new item from the old one plus its description and stores it at the
                // same index. Positions map as STC 0, SON 1, POC 2, CSC 3, and a position whose
                // tag is absent keeps its raw item.
                subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
                    new Info_11_005_STC_2013());
            }

            // SON.
            if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
            {
                subField.InformationItems[1] = new InformationItem(subField.InformationItems[1],
                    new Info_11_005_SON_2013());
            }

            // POC.
            if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
            {
                subField.InformationItems[2] = new InformationItem(subField.InformationItems[2],
                    new Info_11_005_POC_2013());
            }

            // CSC
            if (SubFieldUtilities.InfoItemTagPresent(subField, 3))
            {
                subField.InformationItems[3] = new InformationItem(subField.InformationItems[3],
                    new Info_11_005_CSC_2013());
            }
        }

        //---------------------------------------------------------------------

        public override void Test()
        {
            base.Test();
            // Positions passed as optional to the count tester, which also receives the total of
            // four; its result is recorded whether or not the shape check later passes.
            List<uint> optionalIndices = new List<uint>{2, 3, 4};
            Results.Add(FieldLevelTester.InfoItemCountMandatoryAndOptional(
                this, 4, optionalIndices));
            // TestInfoItems runs only on a field whose layout passed ProperShape, so a badly
            // shaped field reports its count result and nothing item-level.
            if (!ProperShape)
                return;
            TestInfoItems();
        }

        //---------------------------------------------------------------------
    }

    //=========================================================================

    [XmlInclude(typeof(Info_11_006_AVI_2013))]
    [XmlInclude(typeof(Info_11_006_COM_2013))]
    [XmlInclude(typeof(Info_11_006_SPC_2013))]
    public class Field_11_006_An2013 : TaggedField
    {
        //---------------------------------------------------------------------

        public Field_11_006_An2013()
        {
        }

        //---------------------------------------------------------------------

        public Field_11_006_An2013(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Voice Recording Content Descriptor";
            Mnemonic = "VRC";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;
            // Same order as the other constructors: subfields copied by the base first, then three
            // item positions refined.
            RefineInfoItems();
        }

        //---------------------------------------------------------------------

        public override bool ProperShape
        {
            get
            {
                return FieldLevelTester.ProperShapeInfoItems(
                    this, 3);
            }
        }

        //---------------------------------------------------------------------

        protected virtual void RefineInfoItems()
        {
            // Refines the single subfield with positions AVI 0, SPC 1, COM 2, each replaced only
            // when its tag is present.
            SubField subField = SubFields[0];

            // AVI.
            if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
            {
                subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
                    new Info_11_006_AVI_2013());
            }

            // SPC.
            if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
            {
                subField.InformationItems[1] = new InformationItem(subField.InformationItems[1],
                    new Info_11_006_SPC_2013());
            }

            // COM.
            if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
            {
                subField.InformationItems[2] = new InformationItem(subField.InformationItems[2],
                    new Info_11_006_COM_2013());
            }
        }

        //---------------------------------------------------------------------

        public override void Test()
        {
            base.Test();
            // Two optional positions given together with a total of three items.
            List<uint> optionalIndices = new List<uint> { 2, 3 };
            Results.Add(FieldLevelTester.InfoItemCountMandatoryAndOptional(
                this, 3, optionalIndices));
            if (!ProperShape)
                return;
            TestInfoItems();
        }
    }

    //=========================================================================
    [XmlInclude(typeof(Info_XX_997_SRN_2011))]
    public class Field_11_997_An2013 : TaggedField
    {
        //---------------------------------------------------------------------

        public Field_11_997_An2013()
        {
        }

        //---------------------------------------------------------------------

        public Field_11_997_An2013(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Source Representation";
            Mnemonic = "SOR";
            CondCode = eCondition.Optional;
            // Unlike the two fields above, this one repeats whole subfields, each holding its own
            // set of items.
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }

        //---------------------------------------------------------------------

        public override bool ProperShape
        {
            get
            {
                // Accepts 1 to 255 subfields with exactly one item each. For example, three
                // subfields holding one item each return true, while no subfields, or any subfield
                // with two items, return false.
                if ((SubFields.Count < 1) || (SubFields.Count > 255))
                    return false;
                return SubFields.All(sf => sf.InformationItems.Count == 1);
            }
        }

        //---------------------------------------------------------------------

        private void RefineInfoItems()
        {
            // Each subfield's first item gets its own description instance built from RecordType,
            // so the description depends on the record that owns the field.
            foreach (SubField subField in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                {
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
                        new Info_XX_997_SRN_2011(RecordType));
                }
            }
        }

        #region Testing

        /// <summary>
        /// Unlike the other fields, refining runs again here, so an instance made by the
        /// parameterless constructor, which never refines, still has descriptions attached before
        /// the item tests run.
        /// </summary>
        public override void Test()
        {
            RefineInfoItems();
            base.Test();
            // Records whether the subfield count lies between 1 and 255, the same limits
            // ProperShape uses.
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 255));
            DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 1);
            // The item tests are skipped when the subfield count or any subfield's item count is
            // out of range.
            if (!ProperShape)
                return;
            TestInfoItems();
        }
        #endregion
    }

    //=========================================================================

    [XmlInclude(typeof(Info_11_009_RCD_2013))]
    public class Field_11_009_An2013 : ValueTaggedField
    {
        //---------------------------------------------------------------------

        public Field_11_009_An2013()
        {
        }

        //---------------------------------------------------------------------

        public Field_11_009_An2013(TaggedField baseField) : base(baseField) { }

        //---------------------------------------------------------------------

        public override ValueDescriptions ValueDescriptions
        {
            get
            {
                // Each read builds a new description object, so callers get a fresh instance every
                // time instead of a shared one.
                return new Info_11_009_RCD_2013();
            }
        }

        #region Testing
        /// <summary>
        /// Runs the base checks first, then adds the result of the date check.
        /// </summary>
        public override void Test()
        {
            base.Test();
            Results.Add(TestDate());

        }

        /// <summary>
        /// Virtual so a subclass can replace the date check; Test records whatever result this
        /// returns.
        /// </summary>
        protected virtual Result TestDate()
        {
            return (ValueContainerTester.TestValidLocalDateTime(this, ""));
        }
        #endregion


    }

    //=========================================================================

    [XmlInclude(typeof(Info_11_010_VRD_2013))]
    public class Field_11_010_An2013 : ValueTaggedField
    {
        //---------------------------------------------------------------------

        public Field_11_010_An2013()
        {
        }

        //---------------------------------------------------------------------

        public Field_11_010_An2013(TaggedField baseField) : base(baseField) { }

        //---------------------------------------------------------------------

        public override ValueDescriptions ValueDescriptions
        {
            get
            {
                // Like the field above, each read returns a new description instance.
                return new Info_11_010_VRD_2013();
            }
        }

        #region Testing
        public override void Test()
        {
            base.Test();
            // Calls the same date check directly, not through an overridable method, so a subclass
            // cannot swap it without overriding Test.
            Results.Add(ValueContainerTester.TestValidLocalDateTime(this, ""));

        }
        #endregion
    }
}
