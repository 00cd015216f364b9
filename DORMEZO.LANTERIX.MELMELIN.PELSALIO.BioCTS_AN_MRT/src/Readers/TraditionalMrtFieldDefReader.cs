/*
 * Answers field-definition questions about traditional fields by passing record type and field
 * number to the shared field-definitions processor held by the base class. The user-defined check
 * scans the range entries listed for the field's record type. Child lookups first resolve a
 * traditional field to its definition, then look up child info keyed by that definition's element
 * field ID. Record-level child info from the base is narrowed to traditional child definitions
 * only.
 */
using System;
using System.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MetaData;

using FieldTuple = System.Tuple<string, object[]>;



namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Readers
{
    public class TraditionalMrtFieldDefReader : GeneralMrtFieldDefReader
    {
        public TraditionalMrtFieldDefReader(FieldDefinitionsDocumentProcessor fieldDefReader)
            : base(fieldDefReader)
        {        }

        public virtual bool FieldIsUserDefined(TraditionalField fld)
        {
            // Returns false when there is no user-defined table or it is empty, before any key
            // lookup.
            if (FieldDefReader.UserDefinedFieldsByRecord == null || !FieldDefReader.UserDefinedFieldsByRecord.Any()) return false;
            if (!FieldDefReader.UserDefinedFieldsByRecord.ContainsKey(fld.RecordType)) return false;
            // Only entries whose TradX is "TX" or "T" are considered; all other entries are
            // ignored.
            var ufields = from udf in FieldDefReader.UserDefinedFieldsByRecord[fld.RecordType].UdfList
                          where udf.TradX == "TX" || udf.TradX == "T"
                          select udf;
            foreach (var udf1 in ufields)
            {
                var fldrangeEnd = udf1.FieldRange.Item2;
                var fldrangeStart = udf1.FieldRange.Item1;
                // Both bounds are inclusive, so with a range of 10 to 20, fields 10 and 20 match
                // but field 21 does not.
                if (fld.FieldNumber <= fldrangeEnd && fld.FieldNumber >= fldrangeStart) return true;
            }

            return false;
        }

        public virtual bool GetChildFieldInfo(TraditionalField fld, out FieldDefChildInfo childFldDef)
        {
            childFldDef = null;
            if (FieldDefReader == null || fld == null) return false;

            FieldDef fldDef;
            // If the field has no definition, this returns before the child lookup and leaves
            // childFldDef null.
            if (!GetFieldDefTrad(fld, out fldDef)) return false;
            return GetChildFieldInfo(fldDef, out childFldDef);
        }

        public virtual bool GetFieldDefTrad(TraditionalField fld, out FieldDef fldDef, bool getAll = false)
        {  
            fldDef = null;
            if (FieldDefReader == null || fld == null) return false;
            uint rt = fld.RecordType;
            uint fn = fld.FieldNumber;
            return FieldDefReader.GetFieldDefTrad(rt, fn, out fldDef, getAll);
        }

        public override bool GetChildFieldInfo(FieldDef fldDef, out FieldDefChildInfo childFldDef)
        {
            childFldDef = null;
            if (FieldDefReader == null || fldDef == null) return false;
            else if (FieldDefReader.ChildInfoT.ContainsKey(fldDef.Ele_FieldID.Value))
            {
                childFldDef = FieldDefReader.ChildInfoT[fldDef.Ele_FieldID.Value];
                return true;
            }
            else return false;
        }

        public override bool GetRecChildFieldInfo(FieldDef fldDef, out FieldDefChildInfo childFldDef)
        {
            if (!base.GetRecChildFieldInfo(fldDef, out childFldDef)) return false;
            // Keeps only the child definitions flagged as traditional and copies them into a new
            // dictionary with the same keys.
            var childFieldDefs = childFldDef.ChildFieldDefs.Where(cfd => cfd.Value.IsTraditional).ToDictionary(x => x.Key, y => y.Value);
            childFldDef = new FieldDefChildInfo(childFieldDefs);
            // Returns false when filtering leaves no children, even though childFldDef still holds
            // the empty result.
            return childFldDef.ChildFieldDefs.Count > 0;
        }
    }
}
