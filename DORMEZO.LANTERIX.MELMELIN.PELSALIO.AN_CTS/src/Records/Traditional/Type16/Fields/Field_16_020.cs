using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type16.Fields
{
    /*Field Title: Comment
    Field Number: 16.020
    Field Mnemonic: COM
    Status: Unknown 
    Data Item Type: 2 (Character)
    Predefined Content: No
    Repeat Construction: Repeating Fields

    Notes: 
    =====
    1.	Comments can be added to the type-16 record under the COM field. The field 
        length is limited to 128 characters  

    2.	The contents of this field are not subject to conformance testing, and are ignored 
        by the application  

    3.	There are no clear rules for what an EBTS/EFTS application should do about 
        these fields are implementation defined  

    4.	Transactions containing type-16 records should review these fields to determine 
        if the data within remains germane 
    */

    public class Field_16_020 : TaggedField
    {
        #region Constructors

        public Field_16_020()
            : base() { }

        /// <summary>
        /// Comment text is not checked for content, only for length.
        /// </summary>
        public Field_16_020(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Comment";
            Mnemonic = "COM";
            CondCode = eCondition.Unknown;
        }

        #endregion Constructors

        #region Tests

        public override void Test()
        {
            // Base tests run before the length check is added.
            base.Test();

            // The length allowed is 1 to 126 characters, narrower than the 128 in the notes above.
            Results.Add(Tests.Traditional.FieldLevelTests.CharCountRange(this, 1, 126));
        }

        #endregion Tests
    }
}
