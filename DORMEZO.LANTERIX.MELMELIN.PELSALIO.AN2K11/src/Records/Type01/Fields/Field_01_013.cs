/*
 * Describes one optional field, named "Domain Name" with abbreviation "DOM", and tests its
 * content. The field has one subfield with up to two information items. The constructor sets the
 * field's metadata and then replaces the generic items with typed wrappers: DNM for the first
 * item, and DVN for the second when it is present. Each wrapper knows its own character tests.
 * Both the wrapping and the item tests in Test depend on the same ProperShape check.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type01.Fields
{
    /// <summary>
    /// XmlSerializer can only write or read the DNM and DVN subtypes held in InformationItem slots
    /// if they are declared here.
    /// </summary>
    [XmlInclude(typeof(Field_01_013.DVN))]
    [XmlInclude(typeof(Field_01_013.DNM))]
    public class Field_01_013 : Field
    {
        #region Constructors

        /// <summary>
        /// XmlSerializer needs a parameterless constructor. This one sets no metadata and does no
        /// wrapping.
        /// </summary>
        public Field_01_013() { }
        public Field_01_013(Field baseField)
            : base(baseField)
        {
            Name = "Domain Name";
            Abbreviation = "DOM";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;

            RefineInfoItems();
        }

        #endregion

        #region Properties

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShapeInfoItems(this, 2); }
        }

        #endregion

        #region Methods

        private void RefineInfoItems()
        {
            // SubFields[0] and InformationItems[0] below are indexed without further checks, so
            // wrapping is skipped whenever the shape check fails.
            if (this.ProperShape == false) { return; }

            SubField subfield = this.SubFields[0];

            subfield.InformationItems[0] = new DNM(subfield.InformationItems[0]);
            // The second item is optional, so it is wrapped only when both its tag and its data
            // are present.
            if (subfield.InfoItemTagAndDataPresent(1))
            {
                subfield.InformationItems[1] = new DVN(subfield.InformationItems[1]);
            }
        }

        public override void Test()
        {
            base.Test();

            List<uint> infoItemCounts = new List<uint>() { 2 };
            Results.Add(FieldLevelTests.InfoItemCountMandatoryAndOptional(this, 2, infoItemCounts));

            // Item tests run only on a well-shaped field, because only then has RefineInfoItems
            // put the typed items in place.
            if (this.ProperShape == false) { return; }
            this.TestInfoItems();
        }

        #endregion

        #region Nested classes

        public class DNM : InformationItem
        {
            #region Constructors
            public DNM() { }
            /// <summary>
            /// Takes Data, Results and the parent field and record references from the generic item
            /// it replaces. Unlike DVN, it marks the item mandatory.
            /// </summary>
            public DNM(IInformationItem item)
            {
                Mnemonic = "DNM";
                Description = "domain name";
                this.Data = item.Data;
                Results = item.Results;
                ParentFieldNumber = item.ParentFieldNumber;
                ParentRecordType = item.ParentRecordType;
                Condition = eCondition.Mandatory;
            }
            #endregion

            #region Methods

            public override void Test()
            {
                base.Test();
                // Each check adds its own entry to this item's Results: ASCII characters only, at
                // least one character, and a generic Opaque entry for the value.
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Ascii));
                Results.Add(InformationItemLevelTests.CharCountGreaterThanEqual(this, 1));
                Results.Add(GenericTests.Opaque("Value"));
            }

            #endregion
        }
        public class DVN : InformationItem
        {
            #region Constructors
            public DVN() { }
            public DVN(IInformationItem item)
            {
                this.Mnemonic = "DVN";
                this.Description = "domain version number";
                this.Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Optional;
            }
            #endregion

            #region Methods

            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Ascii));
                Results.Add(InformationItemLevelTests.CharCountGreaterThanEqual(this, 1));
                Results.Add(GenericTests.Opaque("Value"));
            }

            #endregion
        }

        #endregion
    }
}
