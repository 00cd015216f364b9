/*
 * Counts and describes occurrences of field entities found by a field reference, grouping them by
 * field definition type. Entities in tagged records (other than XML containers and information
 * items) are counted through the record's subfield count for their field number, information items
 * count only when they hold a value, and other types count every entity. GetOccurrenceList turns
 * the same kind of grouping into "type name count = n" text for reporting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Reporting;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Conditionals
{
  public class MrtConditionalUtils
  {
    /// <summary>
    /// For example, a group of two information items where one has a value adds 1, while a tagged
    /// field group adds the record's subfield count once for the whole group.
    /// </summary>
    public uint GetNumberFound(IContainsFieldDefs parentContainer, IEnumerable<IHasFieldDefAndValue> listFound)
    {
      uint cnt = 0;
      foreach (var grp in listFound.GroupBy(f => f.FieldDef.FieldDefType))
      {
        //it we are dealing with field or subfield, we need to count the number of fields/subfields present
        if (IsTaggedField(parentContainer, grp.Key))
        {
          // The subfield count comes from the record, so one entity's definition is enough to
          // represent the group.
          var fDef = grp.FirstOrDefault();
          if (fDef == null || fDef.FieldDef == null) continue;
          cnt += CountSubfields(parentContainer, fDef.FieldDef);
        }
        else if (grp.Any(v => v is InformationItem))
        {
          foreach (var ifval in grp)
          {
            //if information item has value, it counts
            if (ifval.HasValue)
              cnt++;
          }
        }
        else
        {
          // Adds the size of this group to the total gathered from earlier
          // groups.
          cnt += (uint) grp.Count();
        }
      }
      return cnt;
    }

    /// <summary>
    /// The items list is shared across type groups, so each CSV string appended to the result
    /// contains the entries of every group processed so far.
    /// </summary>
    public List<string> GetOccurrenceList(IContainsFieldDefs fieldDefContainer,
      IEnumerable<IGrouping<FieldDef.eFieldDefType, IHasFieldDefAndValue>> byType)
    {
      List<string> lists = new List<string>();
      TestNameFormatterMrt tfn=new TestNameFormatterMrt();
      List<string> items=new List<string>();
      foreach (IGrouping<FieldDef.eFieldDefType, IHasFieldDefAndValue> vals in byType)
      {
        var fdType = vals.Key;
        var flg = false;
        string strVFdType;
        // A binary record labels every group "Field", whatever its definition type.
        if (fieldDefContainer is BinaryRecordMrt)//special case were A-Tag is both FD and FIA(?)
        {
          strVFdType = "Field";
        }
        else if (fdType == FieldDef.eFieldDefType.FieldMultipleEntries)
        {
          strVFdType = "Subfield";
        }
        else if (fdType == FieldDef.eFieldDefType.InformationItem)
        {
          strVFdType = "Information Item";
        }
        else
        {
          flg = true;
          strVFdType = "FieldRef";
        }
        var group = vals.GroupBy(f => f.FieldDef);
        foreach (var fd in group)
        {
          var tagRec = fieldDefContainer as TaggedRecordMrt;
          // For tagged records, FieldRef-labelled definitions with a field ID use the record's
          // subfield count; otherwise the count is the number of entities in the definition group
          // that hold a value.
          uint cnt = (uint) ((tagRec != null) && flg && (fd.Key.Ele_FieldID != null)
                               ? (int) tagRec.CountSubFieldsByFieldNumber(fd.Key.Ele_FieldID.ValueFieldNumber)
                               : fd.Count(e => e.HasValue));

          // FieldRef-labelled entries show the raw field reference; the others use the
          // number-and-mnemonic test name format.
          items.Add(string.Format("{0} {1} count = {2}", strVFdType,
              (flg ? fd.Key.Ele_FieldRef.Values.Value : tfn.TestNameFormatOnlyNumbersAndMnemonic(fd.Key)), cnt));
        }
        lists.Add(CsvFormat.GetCsvFromList(items));
      }
      return lists;
    }

    /// <summary>
    /// Returns 0 for containers that are not tagged records and for XML container or information
    /// item definitions, so those add nothing to a count.
    /// </summary>
    protected uint CountSubfields(IContainsFieldDefs parentContainer, FieldDef fDef)
    {
      var tagRec = parentContainer as TaggedRecordMrt;
      var type = fDef.FieldDefType;
      if ((tagRec != null) && (type != FieldDef.eFieldDefType.XmlContainer) && (type != FieldDef.eFieldDefType.InformationItem))
      {
        return (uint)tagRec.CountSubFieldsByFieldNumber(fDef.Ele_FieldID.ValueFieldNumber);
      }
      return 0;
    }

    /// <summary>
    /// Uses the same condition as CountSubfields, so a group counts through subfields only when
    /// CountSubfields can return a real count.
    /// </summary>
    protected bool IsTaggedField(IContainsFieldDefs mrtRecord, FieldDef.eFieldDefType fType)
    {
      var tagRec = mrtRecord as TaggedRecordMrt;
      if ((tagRec != null) && (fType != FieldDef.eFieldDefType.XmlContainer) && (fType != FieldDef.eFieldDefType.InformationItem))
      {
        return true;
      }
      return false;
    }
  }
}
