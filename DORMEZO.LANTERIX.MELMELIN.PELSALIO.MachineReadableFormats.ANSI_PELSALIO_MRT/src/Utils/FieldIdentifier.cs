/*
 * Identifies a field by record type, field number and optional mnemonic, renders it as a label,
 * and matches it against another identifier or a FieldDef.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Utils
{
    using MrtDocuments.FieldDefinitions;

    [System.SerializableAttribute]
    public class FieldIdentifier
    {
        #region: Data Member :
        public readonly uint FieldNumber;
        public readonly string Mnemonic;
        public readonly uint RecordType;
        #endregion
        #region: Constructors :
        public FieldIdentifier(uint rt, uint fn, string mnem)
        {
            this.RecordType = rt;
            this.FieldNumber = fn;
            this.Mnemonic = mnem;
        }
        #endregion
        #region: Accessors :
        /// <summary>
        /// The field number is padded to three digits and any mnemonic follows a dash: record type
        /// 2, field 7 and mnemonic ABC give "2.007-ABC"; with no mnemonic the label is "2.007".
        /// </summary>
        public string Label { get { return string.Format( @"{0}.{1:000}{2}", RecordType, FieldNumber, string.IsNullOrEmpty( Mnemonic ) ? string.Empty : string.Format( @"-{0}", Mnemonic ) ); } }
        #endregion
        #region: Functional Methods :
        /// <summary>
        /// Record type and field number must match exactly; a FieldDef without a mnemonic element
        /// matches any mnemonic, otherwise its value must contain this Mnemonic as a substring.
        /// </summary>
        public bool AssociatedWith(FieldDef compareTo)
        {
            return (( FieldNumber == compareTo.Ele_FieldID.ValueFieldNumber )
                 && ( RecordType == compareTo.Ele_FieldID.ValueRecordType )
                 && ( ( compareTo.Ele_Mnemonic == null ) || ( compareTo.Ele_Mnemonic.Value.Contains( Mnemonic ) ) ));
        }

        /// <summary>
        /// With requireMnem false only record type and field number are compared; otherwise the
        /// mnemonics must also be equal by ordinal string comparison, and two nulls count as equal.
        /// </summary>
        public bool EqualTo(FieldIdentifier compareTo, bool requireMnem = true)
        {
            if(this.RecordType != compareTo.RecordType) { return false; }
            if(this.FieldNumber != compareTo.FieldNumber) { return false; }
            if(!requireMnem) { return true; }
            return this.Mnemonic == compareTo.Mnemonic;
        }
        #endregion
    };
};
