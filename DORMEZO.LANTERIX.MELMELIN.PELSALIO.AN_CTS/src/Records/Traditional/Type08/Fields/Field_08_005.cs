using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type08.Fields
{
    /*Field Title: Image Scanning Resolution
    Field Number: 08.005
    Field Mnemonic: ISR
    Status: Mandatory
    Data Item Type: 4 (Binary)
    Predefined Content: Yes
    Repeat Construction: Repeating Fields

    Notes: 
    =====

    1.	This 1-octet binary data field indicates both the intrinsic resolution at which the image 
        was initially scanned and the pixel aspect ratio  

    2.	The 2nd most significant bit in the byte indicates the pixel aspect ratio (i.e., square 
        pixel, or non-square where width is greater than height or height is greater than width) 

    3.	The remaining bits indicate intrinsic resolution, in increments of 50 pixels per inch 

    4.	See Table 55 for explanation of bit combinations */

    public class Field_08_005 : BinaryField
    {
        #region Constructors

        /// <summary>
        /// Parameterless constructor for XML deserialization; no data or labels are set.
        /// </summary>
        public Field_08_005() { }

        /// <summary>
        /// Binary fields have no tags, so the record type and field number are set explicitly.
        /// </summary>
        public Field_08_005(IList<byte> data, uint index)
        {
            ContentDescription = "Image Scanning Resolution";
            Mnemonic = "ISR";
            RecordType = 8;
            FieldNumber = 5;
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.Binary;
            // Takes exactly one octet at index, holding the aspect-ratio bit and the resolution
            // bits described above.
            Data = ByteUtilities.SubSection(data, index, 1);
            // A fresh results list is needed because this constructor does not copy from a base
            // field.
            Results = new List<DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result>();
        }

        #endregion Constructors
    }
}
