using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    /// <summary>
    /// Subject Eye Color
    /// This item codes the subject’s eye color.
    /// Facial &amp; Other Body Mark Data
    /// - 3 characters; limited to the ten defined RALSAVIA codes, Table-17
    /// - Mandatory at Level 2 if the Eye Color is available
    /// - Single occurrence, Type-10 only
    /// - Any corresponding eye color-to-data analysis is the
    /// responsibility of the end-user application.
    /// </summary>
    public class Field_10_027 : Classes.Tagged.Field
    {
        public Field_10_027()
            : base()
        { }

        public Field_10_027(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Subject Eye Color";
            Abbreviation = "SEC";
            Condition = eCondition.Dependent;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape
        {
            get
            {
                return FieldLevelTests.ProperShape_Is1x1(this);
            }
        }

        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // When the field is not one item in one subfield, the value checks are skipped and the
            // count results above carry the error.
            if (!ProperShape)
            {
                return;
            }
            // The three checks run independently. A three-letter code missing from Table17 fails
            // only the table check, while a two-letter code fails the count check as well.
            Results.Add(FieldLevelTests.CharType(this, eCharType.Alpha, null));
            Results.Add(FieldLevelTests.CharCountEquals(this, 3,false));
            Results.Add(FieldLevelTests.ValueMemberOfTable(this, Common.Tables.Table17));
           
        }
    }
}
