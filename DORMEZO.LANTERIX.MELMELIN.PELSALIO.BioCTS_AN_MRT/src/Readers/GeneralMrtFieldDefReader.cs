/*
 * Finds child-field information for a field definition through a
 * FieldDefinitionsDocumentProcessor, with subclasses supplying GetChildFieldInfo and
 * GetRecChildFieldInfo looking the field up in the processor's RecordsChildFields by its
 * Ele_FieldID value.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MetaData;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Readers
{
    public abstract class GeneralMrtFieldDefReader
    {
        FieldDefinitionsDocumentProcessor _fieldDefReader;

        public abstract bool GetChildFieldInfo(FieldDef fldDef, out FieldDefChildInfo childFldDef);

        public GeneralMrtFieldDefReader(FieldDefinitionsDocumentProcessor fieldDefReader)
        {
            FieldDefReader = fieldDefReader;
        }

        public FieldDefinitionsDocumentProcessor FieldDefReader
        {
            get { return _fieldDefReader; }
            // Protected, so only derived readers can replace the processor after construction.
            protected set { _fieldDefReader = value; }
        }

        public virtual bool GetRecChildFieldInfo(FieldDef fldDef, out FieldDefChildInfo childFldDef)
        {
            // Set first so that every false return leaves the out value null.
            childFldDef = null;
            if ((null == FieldDefReader) || (null == fldDef))
            {
                return false;
            }

            // Checking ContainsKey before using the indexer means a field ID with no entry returns
            // false instead of throwing KeyNotFoundException.
            if (FieldDefReader.RecordsChildFields.ContainsKey(fldDef.Ele_FieldID.Value))
            {
                childFldDef = FieldDefReader.RecordsChildFields[fldDef.Ele_FieldID.Value];
                return true;
            }

            return false;
        }
    }
}
