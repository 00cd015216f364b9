using System.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Parser;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Parsing
{
  using System.Collections.Generic;

  using global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.RecordTypeDesc;

  /// <summary>
  /// A class that provides information about record types.
  /// </summary>
  public class RecordInfoMrt : IRecordInfo
  {
    /// <summary>
    /// A variable that holds on to the configuration information.
    /// </summary>
    private readonly MrtConfig _configuration;

    /// <summary>
    /// A dictionary that holds parse templates for binary types.
    /// </summary>
    private Dictionary<uint, BinaryRecordParseTemplate> binaryRecordParseTemplates;

    /// <summary>The possible binary types.</summary>
    protected uint[] PossibleAllBinaryTypes = new uint[] { 3, 4, 5, 6, 7, 8 };
    
    /// <summary>The possible binary only types.</summary>
    protected uint[] PossibleBinaryOnlyTypes = new uint[] { 4, 7, 8 };
    
    /// <summary>The possible deprecated types.</summary>
    protected uint[] PossibleDeprecatedTypes = new uint[] { 3, 5, 6 };
    
    /// <summary>
    /// Initializes a new instance of the <see cref="RecordInfoMrt"/> class.
    /// </summary>
    /// <param name="config">The configuration.</param>
    public RecordInfoMrt(MrtConfig config)
    {
      _configuration = config;

      BinaryRecordParseTemplates = new Dictionary<uint, BinaryRecordParseTemplate>();
      GenerateBinaryRecordParseTemplates();
    }

    /// <summary>
    /// Gets the binary record parse templates.
    /// </summary>
    public Dictionary<uint, BinaryRecordParseTemplate> BinaryRecordParseTemplates
    {
        get { return binaryRecordParseTemplates; }
        protected set { binaryRecordParseTemplates = value; }
    }

    /// <summary>
    /// Gets a value indicating whether record type descriptions are configured.
    /// </summary>
    public bool RecordTypeDescSpecified
    {
      get
      {
        // Type descriptions count only when the linked dictionary holds at least one entry.
        // Without them, the fixed default lists are used.
        return _configuration.ProcessorRecordTypeDesc != null && _configuration.ProcessorRecordTypeDesc.RecordDescsLinked.Count > 0;
      }
    }

    /// <summary>
    /// Checks for UDFs.
    /// </summary>
    /// <param name="recType">Type of the record.</param>
    /// <param name="fldNumsParsed">The field nums parsed.</param>
    /// <param name="binaryFieldsParseInfoSet">The binary fields parse information set.</param>
    protected virtual void CheckForUdfs(uint recType, List<uint> fldNumsParsed, List<BinaryFieldParseInfo> binaryFieldsParseInfoSet)
    {
      // Callers check the key first, because the indexer throws when the record type is missing.
      var udfDefs = _configuration.ProcessorFieldDefinitions.UserDefinedFieldsByRecord[recType].UdfList;

      if (udfDefs.Any())
      {
        var foundUdf = false;

        foreach (var udfDef in udfDefs)
        {
          // At most one UDF slot is added: the first field number in the first range that has not
          // already been parsed. The for loop uses an inclusive upper bound.
          for (var fn = udfDef.FieldRange.Item1; fn <= udfDef.FieldRange.Item2; fn++)
          {
            if (fldNumsParsed.Contains(fn))
            {
              continue;
            }
            
            binaryFieldsParseInfoSet.Add(new BinaryFieldParseInfo(fn));
            foundUdf = true;
            // Break leaves this range only; the foundUdf check below also stops the outer loop.
            break;
          }

          if (foundUdf)
          {
            break;
          }
        }
      }
    }

    /// <summary>
    /// Generates the binary record parse templates.
    /// </summary>
    protected void GenerateBinaryRecordParseTemplates()
    {
        // If there are no definitions, no templates are built, so MakeRecord passes null templates
        // to binary records.
        if (_configuration == null || _configuration.ProcessorFieldDefinitions == null)
        {
            return;
        }
        
        // BinaryTypes is read again here, so the set of templated types depends on whether type
        // descriptions are configured.
        var fieldDefinitionsBinaryTypes = _configuration.ProcessorFieldDefinitions.FieldDefsDictT.Where(entry => this.BinaryTypes.Contains(entry.Key));

        foreach (var mrtFieldDefFieldsPerRecord in fieldDefinitionsBinaryTypes)
        {
            var binaryFieldsParseInfoSet = new List<BinaryFieldParseInfo>();
            var recType = mrtFieldDefFieldsPerRecord.Key;
            var fieldDefsDict = mrtFieldDefFieldsPerRecord.Value;
            var fldNumsParsed = new List<uint>();

            foreach (var fldDefEntry in fieldDefsDict)
            {
                var fdef = fldDefEntry.Value;

                var fieldId = fdef.Ele_FieldID.ValueFieldNumber;

                // Fields lacking either length bound are skipped and are not marked as parsed, so
                // a UDF may take their number.
                if (fdef.Ele_MaxLength == null || fdef.Ele_MinLength == null)
                {
                    continue;
                }

                var isVariable = false;

                isVariable = fdef.Ele_MaxLength.ValueType == MaxLength.eMaxLengthType.Variable ||
                             fdef.Ele_MaxLength.ValueType == MaxLength.eMaxLengthType.File;

                var minLength = fdef.Ele_MinLength.Value;
                // A minimum below 1 is raised to 1, so no fixed-size slot has zero length.
                if (minLength < 1)
                {
                    minLength = 1;
                }

                // A Size maximum equal to the minimum counts as a fixed size and falls through to
                // the repeating or fixed branches.
                var hasMaximumSize = fdef.Ele_MaxLength.ValueType == MaxLength.eMaxLengthType.Size && minLength != fdef.Ele_MaxLength.Value;

                var isRepeating = fdef.Ele_MaxOccur.ValueType == MaxOccur.eMaxOccurType.Unbound;

                // The branches are ordered: variable or file length, then a size range, then
                // unbounded repeats, then a fixed count of occurrences.
                if (isVariable)
                {
                    binaryFieldsParseInfoSet.Add(new BinaryFieldParseInfo(fieldId));
                }
                else if (hasMaximumSize)
                {
                    binaryFieldsParseInfoSet.Add(new BinaryFieldParseInfo(fieldId, minLength, fdef.Ele_MaxLength.Value));
                }
                else if (isRepeating)
                {
                    binaryFieldsParseInfoSet.Add(new BinaryFieldParseInfo(fieldId, minLength, isRepeating: true));
                }
                else
                {
                    // Example: a MaxOccur of 3 adds three separate fixed-length slots for the same
                    // field.
                    int numFields = (int)fdef.Ele_MaxOccur.Value;
                    for (int f = 0; f < numFields; f++)
                    {
                        binaryFieldsParseInfoSet.Add(new BinaryFieldParseInfo(fieldId, minLength, isRepeating: false));
                    }
                }

                fldNumsParsed.Add(fieldId);
            }

            if (_configuration.ProcessorFieldDefinitions.UserDefinedFieldsByRecord.ContainsKey(recType))
            {
                this.CheckForUdfs(recType, fldNumsParsed, binaryFieldsParseInfoSet);
            }

            // The indexer replaces any existing template for this record type.
            this.BinaryRecordParseTemplates[recType] = new BinaryRecordParseTemplate(recType, binaryFieldsParseInfoSet);
        }
    }
  


    /// <summary>
    /// A variable that returns the binary type List.
    /// </summary>
    public virtual uint[] BinaryTypes
    {
        get
        {
            if (RecordTypeDescSpecified == false)
            {
                // Without descriptions, only 4, 7 and 8 are binary. Types 3, 5 and 6 are then
                // handled as deprecated.
                return PossibleBinaryOnlyTypes;
            }
            
            // With descriptions, a candidate type is binary only if it is described.
            var binTypes = PossibleAllBinaryTypes.Where(rt => this._configuration.ProcessorRecordTypeDesc.RecordDescsLinked.ContainsKey(rt));
            return binTypes.ToArray();
        }
    }

    /// <summary>
    /// Gets the record types associated with tagged record types.
    /// </summary>
    /// <returns>An array associate with this record type.</returns>
    public virtual uint[] TaggedTypes
    {
      get
      {
        List<uint> taggedTypes = new List<uint> { 1, 2 };

        if (RecordTypeDescSpecified == false)
        {
          // Without descriptions, types 9 to 99 are treated as tagged, alongside 1 and 2.
          taggedTypes.AddRange(ListUtilities.GetListFromRange(9, 99));
        }
        else
        {
          // Described types that are not binary are added, and 1 and 2 are never listed twice.
          var taggedTypeList = _configuration.ProcessorRecordTypeDesc.RecordDescsLinked
                                             .Where(
                                               recTypeInfo => (BinaryTypes.Contains(recTypeInfo.Key) == false)
                                                              && (taggedTypes.Contains(recTypeInfo.Key) == false))
                                             .Select(recTypeInfo => recTypeInfo.Key);
          taggedTypes.AddRange(taggedTypeList);
        }

        return taggedTypes.ToArray();
      }
    }

    /// <summary>
    /// Gets the deprecated record types.
    /// </summary>
    /// <returns>An array associate with this record type.</returns>
    public virtual uint[] DeprecatedTypes
    {
      get
      {
        if (RecordTypeDescSpecified == false)
        {
          return PossibleDeprecatedTypes;
        }

        // With descriptions, a candidate type counts as deprecated only if it is not described.
        var deprTypes = PossibleDeprecatedTypes.Where(rt => this._configuration.ProcessorRecordTypeDesc.RecordDescsLinked.ContainsKey(rt) == false);
        return deprTypes.ToArray();
      }
    }

    /// <summary>
    /// Gets reserved record types.
    /// </summary>
    /// <returns>An array associate with this record type.</returns>
    public List<ValueRange> ReservedRanges
    {
        get
        {
            // A fresh empty list is returned, so MakeRecord never produces a ReservedRecord.
            return new List<ValueRange>();
        }
    }

    /// <summary>
    /// Gets image record types.
    /// </summary>
    /// <returns>An array associate with this record type.</returns>
    public virtual uint[] ImageTypes
    {
        get
        {
            return new uint[] { };
        }
    }

    /// <summary>
    /// Gets future reserved types.
    /// </summary>
    /// <returns>An array associate with this record type.</returns>
    public virtual uint[] FutureReservedTypes
    {
        get
        {
            return new uint[] { };
        }
    }

    /// <summary>
    /// Gets unsupported tagged types.
    /// </summary>
    /// <returns>An array associate with this record type.</returns>
    public virtual uint[] UnsupportedTaggedTypes
    {
        get
        {
            return new uint[] { };
        }
    }
  }
}
