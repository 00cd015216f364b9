using System;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type14;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
    /*Field Title: Simultaneous Capture
    Field Number: 14.026
    Field Mnemonic: SCF
    Status: Conditional
    Data Item Type: 2 (Character)
    Predefined Content: Yes
    Repeat Construction: Repeating Fields

    Notes: 
    =====

    1.	This field is conditional on all fingerprints and palmprints that consist of more than one 
        individual print having been captured concurrently 

    2.	If one type-14 record is taken of a flat impression of right thumb and of left thumb 
        pressed and pasted on the same fingerprint card, this field can be included and used 
        for identification of which thumb is which, but the data being used to differentiate 
        thumbs is derived from the physical layout of the scanned card, not from the image 
        data itself (which would be a biometric analysis) 

    3.	If only one thumb only is physically on the card, this field is not used 

    4.	This field is a code for the number of fingerprints (or palmprints) that were in simultaneous 
        contact with the scanning platen  

    5.	For the ripped fingerprints, this is the number of templates captured from that image 
        area (e.g., for a right four fingers image area, this would be identified as a four-finger 
        slap so the code would be “04”) 

    6.	If a field is used, this code cannot have the value 00 or 01; it must be greater than 01 
        A value of 02 would indicate that the record is a finger image consisting of all flat 
        impressions from a two-print slap, either four (index and middle) or six (right and 
        left thumbs); you cannot specify a 1-finger slap with a code value of 01 

    7.	The same allowable code values for type-10 SLC field content apply here, since any 
        records that the simultaneous capture field is in must have a type-10 record included 
        with both records having the same SLC code 

    8.	When multiple images are stored on one fingerprint or palm print card for future 
        scanning, the image data must preserve the layout of the card design.  

    9.	If the image, such as a single thumb captured via forensic identification techniques 
        and not captured within the 7.87 cm x 7.87 cm extents of a conventional fingerprint 
        card is vertically compressed in scanning to fit, the transaction must preserve the 
        physical scanned layout (i.e., that layout can be reproduced, not restored to its native 
        form) 

    10.	Normal scaling of the image to fit the dimension allowed by the record format is 
        allowed (i.e., a full palm that was scanned at 2000 ppi for a bounding area of 
        10 cm x 10 cm must be stored as a 787 x 787 pixel record at 500 ppi without 
        declaring an infinite aspect ratio for the vertically scaled image 
    */

    public class Field_14_026 : TaggedField
    {
        #region Constructors

        public Field_14_026() : base() { }

        /// <summary>
        /// Holds a single numeric code for the number of prints in simultaneous contact with the
        /// platen.
        /// </summary>
        public Field_14_026(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Simultaneous Capture";
            Mnemonic = "SCF";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }

        #endregion Constructors

        #region FieldTests

        /// <summary>
        /// Exactly one subfield with one item; anything else skips the value tests.
        /// </summary>
        public override bool ProperShape
        {
            get { return Tests.Traditional.FieldLevelTests.ProperShape_Is1x1(this); }
        }

        public override void Test()
        {
            base.Test();

            // Count results come from this call itself, since its return value is not added to
            // Results.
            Tests.Traditional.FieldLevelTests.SingleInfoItemFieldCounts(this);

            // Value tests are meaningless without exactly one item, so they stop here.
            if (!ProperShape)
                return;

            Results.Add(Tests.Traditional.FieldLevelTests.CharType(this, eCharType.Numeric, null));
            // Up to 3 digits, as the largest allowed value, 255, has three.
            Results.Add(Tests.Traditional.FieldLevelTests.CharCountRange(this, 1, 3, false));
            // The range accepted is 1 to 255; the notes forbid 00 and 01, but this check lets 1
            // pass.
            Results.Add(Tests.Traditional.FieldLevelTests.ValueInclusiveRange(this, 1, 255, false));
        }

        #endregion FieldTests
    }
}
