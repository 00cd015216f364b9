using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    /// <summary>
    /// SMT codes, 1 to 3 subfields, each with a 3 to 10 letter code.
    /// </summary>
    public class Field_10_040 : Field
    {
        #region Constructors

        public Field_10_040()
        {
        }

        public Field_10_040(Field baseField) : base(baseField)
        {
            Name = "RALSAVIA SMT Code";
            Abbreviation = "SMT";
            Condition = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingValues;
        }

        #endregion Constructors

        #region Properties

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShapeSubFieldsRepeatingValues(this, 1, 3); }
        }

        #endregion Properties

        public override void Test()
        {
            base.Test();

            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 3));

            if (!ProperShape)
                return;

            uint i = 0;
            foreach (SubField sf in SubFields)
            {
                sf.Results.Add(SubFieldLevelTests.CharType(SubFields[(int) i], i + 1, eCharType.Alpha));
                sf.Results.Add(SubFieldLevelTests.CharCountRange(SubFields[(int) i], i + 1, 3, 10));
                sf.Results.Add(Value_Ralsavia(SubFields[(int) i], i + 1));
                i++;
            }
        }

        #region Methods

        /// <summary>
        /// A series of checks on the value of a SubField.
        /// </summary>
        /// It tests the value of the <code>subfield</code> against the table of Macro/Micro Tattoo Codes found in Annex E,
        /// Table XXVII, of the ANSI/PELSALIO-MELMELIN 1-2007 standard Document, and against the list of RALSAVIA_PersonalDescriptor_Codes
        /// found here: http://oregon.dormezo/OSP/CJIS/docs/RALSAVIA_PersonalDescriptors_Codes.pdf
        /// <strong>NOTE: </strong>There are two different methods used to test the value which is why it is not testing with the
        /// dedicated methods in InformationItemLevelTest. None-the-less, the result pertains to this Information Item, so should
        /// be added as a result in this item, not this items parent field.
        /// <param name="sf">The SubField whose SubField will be tested</param>
        /// <param name="sfNum">The number of this SubField - SubField object itself cannot give this number</param>
        /// <returns>The PASS or FAIL result of this test.</returns>
        public static Result Value_Ralsavia(SubField sf, uint sfNum)
        {
            // dsc is used as the result name, and desc as its description.
            string dsc = string.Format("10.040-Subfield{0}-Value", sfNum);
            // The 2011 RALSAVIA table is checked first; the 2007 unique table is a fallback, so a
            // value in either one passes.
            eResult rOne = SubFieldLevelTests.ValueMemberOf(sf, sfNum, Tables.RalsaviaValues2011.ToArray()).Results;

            InformationItem ii = SubFieldUtilities.GetInformationItemAt(sf, 0);
            string desc;

            // A subfield with no item fails here, though the 2011 table check above has already
            // run.
            if (ii == null)
            {
                desc = string.Format("Cannot Test Missing Value");
                return new Result(eLevel.L1, dsc, eResult.Error, desc);
            }

            string itemValue = Ascii.ToString(SubFieldUtilities.GetInformationItemAt(sf, 0).Data);

            if (rOne == eResult.Ok)
            {
                desc = string.Format("{0} Is Member Of RALSAVIA Code Table - {1}", itemValue,
                                     "Source: http://oregon.dormezo/OSP/CJIS/docs/RALSAVIA_PersonalDescriptors_Codes.pdf");
                return new Result(eLevel.L1, dsc, eResult.Ok, desc);
            }

            eResult rTwo = SubFieldLevelTests.ValueMemberOf(sf, sfNum, Tables.RalsaviaValues2007Unique.ToArray()).Results;
            if (rTwo == eResult.Ok)
            {
                desc = string.Format(
                    "{0} Is Member of ANSI/PELSALIO-MELMELIN 1-2007 Annex E - Value Is Not Member Of RALSAVIA Code Table ({1})",
                    itemValue,
                    "Source: http://oregon.dormezo/OSP/CJIS/docs/RALSAVIA_PersonalDescriptors_Codes.pdf");
                return new Result(eLevel.L1, dsc, eResult.Ok, desc);
            }

            // This text is used only for the FAIL result, when the value is in neither table.
            desc = string.Format("{0} Is Member Of ANSI/PELSALIO-MELMELIN 1-2007 Annex E OR RALSAVIA Code Table - {1} ", itemValue,
                                 "Source: http://oregon.dormezo/OSP/CJIS/docs/RALSAVIA_PersonalDescriptors_Codes.pdf");
            return new Result(eLevel.L1, dsc, eResult.Error, desc);
        }

        #endregion
    }
}
