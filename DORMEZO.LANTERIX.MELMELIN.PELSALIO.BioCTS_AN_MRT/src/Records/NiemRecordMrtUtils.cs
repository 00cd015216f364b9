/*
 * Gives a NIEM record helper access to its parent transaction's definition processors: one method
 * fetches the record's child field information, the other copies its name, description and details
 * from the matching record type description. Each returns early, leaving the record unchanged,
 * when the parent transaction or a needed processor is absent.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Readers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MetaData;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Records
{
  public class NiemRecordMrtUtils
  {
    private readonly INiemRecordMrt _rec;
    public NiemRecordMrtUtils(INiemRecordMrt rec) => _rec = rec;

    /// <summary>
    /// The parent transaction comes from the held record, but the field definition comes from the
    /// argument record.
    /// </summary>
    public FieldDefChildInfo? GetRecordChildInfo(INiemRecordMrt rec)
    {
      if(_rec.ParentTransaction == null)
        return null;
      var tx = _rec.ParentTransaction;
      if(tx.FldDefinitionsProcessor == null || tx.FldDefReader == null)
        return null;
      var fieldDef = rec.FieldDef;
      // Returns null when the reader finds no info, or when the info has no conditional-code
      // children, so callers never receive an empty child set.
      if(!tx.FldDefReader.GetRecChildFieldInfo(fieldDef, out var r))
        return null;
      if(fieldDef == null || r.CondCodeChildren == null || r.CondCodeChildren.Count == 0)
        return null;
      return r;
    }

    /// <summary>
    /// Set this record's description from
    /// the parent transaction's (processor's) 
    /// record type descriptions.
    /// </summary>
    public void SetRecordDescription()
    {
      if(_rec.ParentTransaction == null)
        return;
      var tx = _rec.ParentTransaction;
      // The pattern match requires both the processor and its linked description dictionary to be
      // non-null.
      if(tx.RecordTypeDescProcessor is not {RecordDescsLinked: { }})
        return;
      var recTypeDics = tx.RecordTypeDescProcessor.RecordDescsLinked;
      // Only a record type present as a key gets a description; other types keep their current
      // values.
      var containsKey = recTypeDics.ContainsKey(_rec.RecordType);
      if(containsKey == false)
        return;
      // The description object is stored, and its name and description elements are copied to the
      // record's Description and RecordDetails.
      _rec.RecordDesc = recTypeDics[_rec.RecordType];
      _rec.Description = _rec.RecordDesc.Ele_RecordName.Value;
      _rec.RecordDetails = _rec.RecordDesc.Ele_RecordDescription.Value;
    }
  }
}
