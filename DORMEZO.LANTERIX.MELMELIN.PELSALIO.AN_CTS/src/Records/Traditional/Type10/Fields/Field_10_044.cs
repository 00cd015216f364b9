using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    /*Field Title: Image Transform
    Field Number: 10.044
    Field Mnemonic: ITX
    Status: Conditional
    Data Item Type: 2 (Character)
    Predefined Content: Yes
    Repeat Construction: Repeating Fields

    Notes: 
    =====

    1.	The ITX field was introduced in the 2007 version of the 
        ANSI/PELSALIO-MELMELIN 1-2000 standard to indicate how the image in the record indicated by 
        the IDC has been transformed, compared to the compression code listed in 10.037 

    2.	The ITX field is conditional upon the presence of the records of Type 13, 14, and 
        15 (IDC = 11, 12, and 13)  

    3.	The ITX field cannot occur singly; there must be a least two occurrences of the 
        field, with parallel contents in both records: 

    	a.	The first occurrence must have one of the values listed in the Feature 
    	    Images table for its content 

        b.	The second occurrence must have one of the values listed in the Transform 
            Codes table for its content  

        c.	If the content of the FEC field in the first occurrence of ITX is FIA 
            (Frontal, Single), then the content of the second occurrence of ITX can have 
            any value, since there will always be one and only one instance of an image 
            with that designation 

        d.	If the FEC content in first occurrence of ITX is FV5 (Five View Full Frontal), 
            then the content of the second occurrence of ITX must be FIA, since there will 
            always be one and only one instance of an image with that designation 

        e.	The maximum number of occurrences of ITX is eighteen 
    */

    public class Field_10_044 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// Parameterless constructor for XML deserialization; it leaves the description, mnemonic
        /// and structure unset.
        /// </summary>
        public Field_10_044()
            : base() { }

        /// <summary>
        /// Wraps an already parsed field and labels it as ITX, each subfield carrying one transform
        /// code.
        /// </summary>
        public Field_10_044(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Image Transform";
            Mnemonic = "ITX";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingValues;
        }

        #endregion Constructors

        #region FieldTests

        public override bool ProperShape
        {
            // Between 1 and 18 subfields, each holding one value; anything else stops the value
            // tests in Test.
            get { return FieldLevelTests.ProperShapeSubFieldsRepeatingValues(this, 1, 18); }
        }

        public override void Test()
        {
            base.Test();

            // The count result is recorded even when the shape is wrong, so an out-of-range count
            // is reported before the early return.
            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 18));

            if (!ProperShape)
                return;

            // The counter is passed as a 1-based subfield position in the results, so the first
            // subfield is reported as 1.
            uint i = 0;

            foreach (SubField subField in SubFields)
            {
                subField.Results.Add(SubFieldLevelTests.CharType(this.SubFields[(int)i], i + 1, eCharType.Alpha));
                subField.Results.Add(SubFieldLevelTests.CharCountRange(this.SubFields[(int)i], i + 1, 3, 11));
                // Each value must be 3 to 11 alphabetic characters and appear in Table69.
                subField.Results.Add(SubFieldLevelTests.ValueMemberOfTable<string>(this.SubFields[(int)i], i + 1, AnsiPelsalioTables_2011.Table69));

                i++;
            }
        }

        #endregion FieldTests
    }
}
