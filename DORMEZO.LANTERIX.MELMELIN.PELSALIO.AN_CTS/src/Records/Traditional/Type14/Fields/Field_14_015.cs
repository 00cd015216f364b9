using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type14;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
    /*Field Title: Source Agency/ORI
    Field Number: 14.015
    Field Mnemonic: SAO
    Status: Mandatory
    Data Item Type: 2 (Character)
    Predefined Content: No
    Repeat Construction: Repeating Fields

    Notes: 
    =====

    1.	The SAO field is a required field in Type-14 Records, and the content is (intuitively) 
        a character string  

    2.	This field identifies the agency posting or originating the transaction, and should be 
        the source agency’s ORI number, if possible 

    3.	If the content of the field is not an ORI agency number, the content can be any character 
        string within the 1-64 character range as long as the content is the same throughout 
        a transaction for all EBTS/EFTS compliant Type-1 records in the first content position 

    4.	If the content of the field is not an ORI agency number, then the content of the field 
        must use only the 54 values listed as interchange set values and the - (hyphen) character 
        for SOURCE AGENCY FIELD CONTENT (this standard and previous ones)  

    5.	Note: there is no control in current standards to ensure that multiple capture devices 
        do not produce Type-14 records with the same second content value, so a 
        responsible agency must take steps to ensure that this does not happen 

    6.	There are also no controls in the standard to ensure that there is not more than one 
        element in a system identifying it with the exact same second content value, so a 
        responsible agency must take steps to ensure that this does not happen. These two 
        agencies must do so by negotiating the specific values permitted to each 
        peripheral private content value assigned to a Type-9 record 
    */

    public class Field_14_015 : Field_13_14_015
    {
        #region Constructors

        /// <summary>
        /// Parameterless constructor for XML deserialization.
        /// </summary>
        public Field_14_015()
            : base() { }

        /// <summary>
        /// All labels and tests come from Field_13_14_015, which is shared with the type-13 SAO
        /// field, so changes there affect both record types.
        /// </summary>
        public Field_14_015(TaggedField baseField)
            : base(baseField)
        {
        }

        #endregion Constructors
    }
}
