/*
 * Describes a testable item that can look up field definitions paired with their values.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests
{
    public interface IContainsFieldDefs : ITestable
    {
        /// <summary>
        /// The lookup is keyed by a field reference string.
        /// </summary>
        List<IHasFieldDefAndValue> GetEntitiesByFieldRef(string fldRef);

        /// <summary>
        /// The lookup is keyed by field number; the mnemonic may be omitted and then defaults to
        /// null.
        /// </summary>
        List<IHasFieldDefAndValue> GetFieldDefsAndValues(uint fldNum, string mnem = null);
    }
}
