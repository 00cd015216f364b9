/*
 * Models a quality field made of one to nine subfields, each holding three information items. When
 * the shape fits, RefineInfoItems replaces each subfield's three items with QVU, QAV and QAP
 * objects built from the originals. This happens in the copy constructor and again at the start of
 * Test, so the base checks and TestInfoItems see the refined items. A field with the wrong shape
 * stays as parsed, and the subfield count check still reports it.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems.QualityMetric;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type99.Fields
{
    public class Field_99_102 : Field
    {
        #region  Constructors : (1)

        public Field_99_102()
        {
        } // constructor

        public Field_99_102(Field baseField)
            : base(baseField)
        {
            Name = "Biometric Data Quality";
            Abbreviation = "BDQ";
            Condition = eCondition.Unknown;
            RefineInfoItems();
        } // constructor

        #endregion Constructors

        #region Public Methods and Operators

        public override bool ProperShape
        {
            get
            {
                // Two subfields of three items each pass, and nine subfields is the upper bound. A
                // single subfield holding four items makes the whole field improper.
                if(SubFields.Count >=1 && SubFields.Count <= 9)
                {
                    foreach (var subField in SubFields)
                        if (subField.InformationItems.Count != 3)
                            return false;
                    return true;
                }
                else
                    return false;
            }
        }

        private void RefineInfoItems()
        {
            if (!ProperShape)
                return;

            foreach (var subField in SubFields)
            {
                subField.InformationItems[0] = new QVU(subField.InformationItems[0]);
                subField.InformationItems[1] = new QAV(subField.InformationItems[1]);
                subField.InformationItems[2] = new QAP(subField.InformationItems[2]);
            }
        }

        public override void Test()
        {
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 9));
            TestInfoItems();
        } // method Test

        #endregion
    } // class
} // namespace
