using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Reporting
{
    //====================================================================================
    /// <summary>
    ///     Name used in the result reporting.  Format of a name is: 
    ///             Mandatory format: "[nnn.sss][fieldReference][{occur}]-{Name}"
    ///             -nnn.sss - field number
    ///             -[fieldReference] is the field reference
    ///             -[{occurence}] is the occurrence of the field in the record.
    ///             -{Name} is the name of the test, such as "TOT" or "VAR"
    /// </summary>
    public class TestNameFormatterMrt
    {
        /// <summary>
        /// Produces "record.field" with the field number zero-padded to three digits, e.g. record
        /// 2, field 5 gives "2.005".
        /// </summary>
        public static string FieldNumberFormat = "{0}.{1:000}";
        protected static string FieldNumberMnemonicFormat = "{0}.{1:000}{2}";

        //..............................................................
        /// <summary>
        ///     Format: "[nnn.sss][fieldReference] - TOT/VAR/Etc."
        ///             -nnn.sss - Record number, Field number, and where possible, group name, and sample number.
        ///             -[fieldReference] is the field reference, i.e. RECORD_7_TYPE
        /// </summary>
        /// <param name="fDef">The field defintion</param>
        /// <param name="desc">Description/Message for the test.</param>
        /// <param name="occurrance">Occurrance, if a repetitive field</param>
        /// <returns></returns>
        public virtual string TestNameFormat( FieldDef fDef, string desc, uint occurrance = 0 )
        {
            // Returns an empty name rather than throwing when the definition or its ID or
            // reference is missing, so callers must allow an empty test name.
            if( fDef == null || fDef.Ele_FieldID == null || fDef.Ele_FieldRef == null )
                return string.Empty;

            // The occurrence is shown in braces only when greater than zero, e.g. occurrence 3
            // gives "{3}" and 0 gives nothing; a null description becomes an empty string.
            return string.Format( "[{0}][{1}]{2}-{3}", fDef.Ele_FieldID.Value, ((MrtElement_Abs)fDef.Ele_FieldRef).GetValueRaw( false ), occurrance > 0 ? string.Format( "{{{0}}}", occurrance ) : string.Empty, desc ?? string.Empty );
        }

        //..............................................................
        /// <summary>
        ///     Format: "Record[nnn]-Desc"
        /// </summary>
        /// <param name="recordType">The record type</param>
        /// <param name="desc">Description/Message for the test.</param>
        /// <returns></returns>
        public virtual string TestNameFormat( uint recordType, string desc )
        {
            // The description is used as given here, so a null becomes an empty suffix, e.g.
            // "Record[14]-".
            return string.Format( "Record[{0}]-{1}", recordType, desc );
        }

        //..............................................................
        /// <summary>
        ///     Format: "nnn.sss[-Mnemonic]"
        ///             -nnn.sss - Record number and Field number.
        ///             -[-Mnemonic] is the first mnemonic of the field, if any.
        /// </summary>
        /// <param name="fDef">The field defintion</param>
        /// <returns></returns>
        public virtual string TestNameFormatOnlyNumbersAndMnemonic( FieldDef fDef )
        {
            if( fDef == null || fDef.Ele_FieldID == null || fDef.Ele_FieldRef == null )
                return string.Empty;

            // With a mnemonic this gives e.g. "2.005-ABC"; without one only "2.005".
            return string.Format( FieldNumberMnemonicFormat, fDef.Ele_FieldID.ValueRecordType, fDef.Ele_FieldID.ValueFieldNumber, fDef.Ele_Mnemonic == null ? string.Empty : string.Format( "-{0}", fDef.Ele_Mnemonic.ValueFirstMnemonic ) );
        }
    }
}
