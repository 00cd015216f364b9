using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

/// <summary>
/// StandardInformation.FieldDescriptions.Type11 classes contain information pertaining to field descriptions within a Type-11 varuable resolution testure/facial & other body part image record
/// as defined in the 2011 version of the ANSI / PELSALIO-MELMELIN standard
/// </summary>
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
    /// <summary>
    /// contains the local code and may be multi-lingual using the Unicode Character Set in Universal Transformation Format (UTF-8). A language tag may optionally be included to specify which 
    /// language each comment is made in using ISO/IEC 646:1991 Information Technology – Binary Coded Representation of Cultural Conventions 
    /// (http://www.itscj.ipsj.or.jp/iso-ir/006.pdf). Multiple comments are element delimited, reference the local code
    /// </summary>
    public class Info_11_051_COM_2013 : Info_XX_020_COM_2011
    {
        /// <summary>
        /// gets value description's character format characteristics
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Overrides the inherited character rule with Unicode of at least one character
                // and no upper bound. The other members come from the common comment description
                // this class inherits.
                return new CharacterConstraints(1, null, new Unicode());
            }
        }
        /// <summary>
        /// gets field description's field number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                // Only the field number and record type are moved to Type-11 field 51, and
                // everything else is inherited.
                return 51;
            }
        }
        /// <summary>
        /// gets field description's type code
        /// </summary>
        public override uint RecordType
        {
            get
            {
                // The record type must be set here as well, or the inherited value would place
                // this description in the wrong record.
                return 11;
            }
        }
    }
}
