/*
 * Validates an optional field of 1 to 5 subfields, each holding a repeating set of four
 * information items. RefineInfoItems wraps the four items of every subfield as FRQP, QVU, QAV and
 * QAP. Test wraps them again, runs the base checks, a subfield count check and a per-subfield item
 * count, and tests the items only when the shape holds.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using System;
using System.Linq;
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems.QualityMetric;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
    [System.Xml.Serialization.XmlInclude(typeof(FRQP))]
    public class Field_14_023 : Field
    {
        #region Constructors

        public Field_14_023()
            : base()
        { }
        public Field_14_023(Field baseField)
            : base(baseField)
        {
            Name = "Segmentation Quality Metric";
            Abbreviation = "SQM";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }

        #endregion

        /// <summary>
        /// For example, 3 subfields of 4 items each pass. Six subfields, or one subfield with 3
        /// items, fail and leave the items unwrapped and untested.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                // Must have between 1 and 5 subfields.
                if (SubFields.Count < 1 || SubFields.Count > 5)
                    return false;
                // Each subfield must have exactly 4 information items.
                return SubFields.All(sf => sf.InformationItems.Count == 4);
            }
        }

        private void RefineInfoItems()
        {
            if (!ProperShape)
                return;
            // The shape check guarantees four items in each subfield, so indexes 0 to 3 are in
            // range here.
            foreach (var sf in SubFields)
            {
                sf.InformationItems[0] = new FRQP(sf.InformationItems[0]);
                sf.InformationItems[1] = new QVU(sf.InformationItems[1]);
                sf.InformationItems[2] = new QAV(sf.InformationItems[2]);
                sf.InformationItems[3] = new QAP(sf.InformationItems[3]);
            }
        }

        #region Methods

        public override void Test()
        {
            // Wrapping before base.Test means TestInfoItems below sees the typed items, including
            // in fields made with the parameterless constructor.
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 5));
            SubFieldLevelTests.InfoItemCountMandatoryAllSubfields(this, 4);
            if (!ProperShape)
                return;

            TestInfoItems();
        }

        #endregion

        public class FRQP : InformationItem
        {
            #region Constructors

            public FRQP()
                : base()
            { }
            /// <summary>
            /// Copies the data, results and parent ids by hand instead of calling base(item), then
            /// marks the item mandatory.
            /// </summary>
            public FRQP(IInformationItem item)
            {
                Mnemonic = @"FRQP";
                Description = @"friction ridge segment quality position";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Mandatory;
            }

            #endregion

            #region Methods

            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 2));
                // Allowed values are those from GetListFromRange(1, 10) plus 16 and 17. So "16"
                // passes while "12" and "15" fail, and the 1-to-2 character check above rejects
                // "017".
                var validValues = ListUtilities.GetListFromRange(1, 10);
                validValues.AddRange(new uint[] { 16, 17 });
                Results.Add(InformationItemLevelTests.ValueMemberOf(this, validValues.ToArray()));
            }

            #endregion
        }
    }
}
