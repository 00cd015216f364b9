using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields
{
    /*
    Field Title: Universal Latent Annotation
    Field Number: 09.901
    Field Mnemonic: ULA
    Status: Optional
    Data Item Type: 2 (Character)
    Predefined Content: No
    Repeat Construction: Repeating Fields 
    Notes: 
     
    1.	This USER DEFINED FIELD provides a place for EFTS users to put comments and 
        research values that are not included in the other fields  

    2.	The contents are not subject to conformance testing, so they may include any data the 
        user wishes to include 
    */

    public class Field_09_901 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// Parameterless constructor for XML deserialization.
        /// </summary>
        public Field_09_901() : base() { }

        /// <summary>
        /// User-defined annotation; no content tests are added, so any data is accepted beyond what
        /// the base class checks.
        /// </summary>
        public Field_09_901(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Universal Latent Annotation";
            Mnemonic = "ULA";
            CondCode = eCondition.Optional;
        }

        #endregion Constructors
    }
}
