using System;
using System.Collections.Generic;
using System.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MetaData;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Parsing
{
  /// <summary>
  /// A class that provides utility methods for field parsing.
  /// </summary>
  public class CommonParsingUtils
  {
    /// <summary>
    /// A method that generated a list of Element Mrt objects that
    /// represent a set of multifields.
    /// </summary>
    /// <param name="fldDef">The field definition element.</param>
    /// <param name="node">The encoding if present.</param>
    /// <param name="parent">The parent element.</param>
    /// <param name="repeatingIisIndex">Index of the repeating information item.</param>
    /// <returns>A list of Element object classes based on the specification.</returns>
    public List<ElementMrt> GetMultiFields(FieldDef fldDef, System.Xml.Linq.XElement node, RecordElementMrt parent, ref int repeatingIisIndex)
    {
      List<ElementMrt> retVal = new List<ElementMrt>();

      // Only Data_1X-NT definitions that carry tech notes produce elements; any other definition
      // gives an empty list.
      if ((fldDef.Ele_ContentType != null) 
        && (fldDef.Ele_ContentType.Value == "Data_1X-NT")
        && (fldDef.Ele_TechNotes != null))
      {
        var xmlReslover = fldDef.Ele_TechNotes.GetXmlPathAppliesToResolver;
        var appliesTo = xmlReslover.GetAppliesToFields();

       if (appliesTo.Any() == true)
       {
         foreach (var x in appliesTo)
         {
           // One element is made for each applies-to field, all sharing the same node and
           // definition.
           retVal.Add(new ElementMrt(root: node, recType: x.RecordType, fieldDef: fldDef, fieldIdentifier: x.FieldIdentifier, mnem: x.Mnem, parent: parent, childInfo: null));
         }
       }

       appliesTo = xmlReslover.GetAppliesToInformationItems();

       if (appliesTo.Any() == true)
       {
         foreach (var x in appliesTo)
         {
           retVal.Add(new ElementMrt(root: node, recType: x.RecordType, fieldDef: fldDef, fieldIdentifier: x.FieldIdentifier, mnem: x.Mnem, parent: parent, childInfo: null));
         }
       }

        var appliesToRii = xmlReslover.GetAppliesToRepeatingInformationItems();

        if (appliesToRii.Any() == true)
        {
          // The index is bumped for every call, and the Min clamp means later calls keep reusing
          // the last item. Example: with 3 items and index 5, item 2 is used and the index becomes
          // 6.
          var index = Math.Min(repeatingIisIndex++, appliesToRii.Count - 1);
          var per = appliesToRii[index];
          retVal.Add(new ElementMrt(root: node, recType: per.RecordType, fieldDef: fldDef, fieldIdentifier: per.FieldIdentifier, mnem: per.Mnem, parent: parent, childInfo: null));
        }
      }
      
      return retVal;
    }
  }
}
