/*
 * Turns a record type number and its raw bytes into a record object by checking the record info's
 * type lists in a fixed order: deprecated, reserved ranges, binary, then tagged, with the first
 * match deciding the record class and an undefined record as fallback. The configuration and
 * owning transaction given at construction are passed on to each binary or tagged record built.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Parsing
{
  using System.Linq;

  using global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Parser;
  using global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
  using global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid;
  using global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT;
  using global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Records;
  using global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions;

  public class RecordFactoryMrt : IRecordFactory
  {
      private readonly MrtConfig _config;

      private readonly TraditionalTransactionMrt _parent;

      private readonly RecordInfoMrt _recordInfo;

      public RecordFactoryMrt(RecordInfoMrt recInfo, MrtConfig config, TraditionalTransactionMrt parent)
      {
          _recordInfo = recInfo;
          _config = config;
          _parent = parent;
      }

      /// <summary>
    ///     Makes a record from a byte array.
    /// </summary>
    /// <param name="recordType">Type of record.</param>
    /// <param name="input">The contents.</param>
    /// <returns>This record constructed from the input.</returns>
    public TraditionalRecord MakeRecord(uint recordType, byte[] input)
    {
        if (_recordInfo.DeprecatedTypes.Contains(recordType) == true)
        {
            return new Deprecated(input, recordType);
        }
        
        if (_recordInfo.ReservedRanges.Any(r => r.Contains(recordType)))
        {
            return new ReservedRecord(input, recordType);
        }

        BinaryRecordParseTemplate brpf;
        if (_recordInfo.BinaryTypes.Contains(recordType))
        {
            // A binary type with no generated template gets a null template, for example when the
            // configuration has no field definitions and the template dictionary stays empty.
            brpf = _recordInfo.BinaryRecordParseTemplates.ContainsKey(recordType) ? _recordInfo.BinaryRecordParseTemplates[recordType] : null;
            return new BinaryRecordMrt(input, recordType, brpf, _config, _parent);
        } 
        
        if (_recordInfo.TaggedTypes.Contains(recordType))
        {
            return new TaggedRecordMrt(input, recordType, _config, _parent);
        }

        // Reached by any type matching none of the lists, such as 100 when no record type
        // descriptions are configured, since tagged types then cover only 1, 2 and the range from
        // 9.
        return new Undefined(input, recordType);
    }
}
}
