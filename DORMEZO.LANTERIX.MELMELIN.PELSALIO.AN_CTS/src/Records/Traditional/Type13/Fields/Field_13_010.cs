using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type13.Fields
{
    /*Field Title: Individual Identification Number
    Field Number: 13.010
    Field Mnemonic: IDC
    Status: Mandatory
    Data Item Type: 2 (Character)
    Predefined Content: No
    Repeat Construction: Repeating Fields

    Notes: 
    =====

    1.	The IDC field uniquely identifies the record within a transaction. This field is used in 
    another record type to reference an individual record. 
    2.	If records of the same type, to wit, if the same user code is repeated) occur, then the 
    identification of which user code in that type of record must be preceded by the total 
    number of like type records in the same transaction complying with the specific format. 
    This content may also include records of different types, and if it does, there are no 
    specific rules to follow as they designate content.  
    3.	All of the binary images specify a single integer that identifies the format in which 
    the image is generated or transmitted. 
    4.	In addition, all of our different user-defined types of images are numbered uniquely, 
    so the image data can be referenced. 
    a. If there is second data entry (e.g., after documentation about beginning and 
    ending points, descriptive text), that follows the initial numeric value, it must 
    be separated by at least one space. 
    b. As noted above in Item 2, if an agency desires a different scheme for content 
    in this field that does not distinguish between records of the same type, that 
    provision has always been permitted, provided the content of the field is 
    unique within an individual transaction. 
    c. If an agency desires a different scheme for content in this field that does not 
    distinguish between records of the same type (to wit, the total number of like 
    type images-not the total number of records), that provision has always been 
    permitted, provided the content of the field is unique within an individual 
    transaction. 
    */

    public class Field_13_010 : Field_XX_010
    {
        #region Constructors

        /// <summary>
        /// Parameterless constructor for XML deserialization.
        /// </summary>
        public Field_13_010()
            : base() { }

        /// <summary>
        /// Behaviour comes entirely from Field_XX_010, which is shared by the IDC fields of several
        /// record types, so changes there apply to all of them.
        /// </summary>
        public Field_13_010(TaggedField baseField)
            : base(baseField)
        {
        }

        #endregion Constructors
    }
}
