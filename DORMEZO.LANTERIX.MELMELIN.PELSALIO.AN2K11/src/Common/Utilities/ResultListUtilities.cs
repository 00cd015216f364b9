/*
 * Empties the Results collections of information items, subfields and fields, skipping null
 * entries in each list. ClearResults clears only the items in the list it is given.
 * ClearAllResults on a field list also descends into each field's subfields, and from there into
 * their information items, so one call clears all three levels. Null or empty child lists are
 * passed over, but a null top-level list makes the foreach throw.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities
{
    public static class ResultListUtilities
    {
        public static void ClearResults(List<IInformationItem> iiList)
        {
            foreach (IInformationItem ii in iiList)
            {
                if (ii == null) continue;

                ii.Results.Clear();
            }
        }
        public static void ClearResults(List<InformationItem> iiList)
        {
            foreach (InformationItem ii in iiList)
            {
                if (ii == null) continue;

                ii.Results.Clear();
            }
        }
        public static void ClearResults(List<SubField> sfList)
        {
            foreach (SubField sf in sfList)
            {
                if (sf == null) continue;

                sf.Results.Clear();
            }
        }
        public static void ClearResults(List<Field> fldList)
        {
            foreach (Field fld in fldList)
            {
                if (fld == null) continue;

                fld.Results.Clear();
            }
        }

        /// <summary>
        /// Clears each field's own Results, then hands its subfields to the SubField overload
        /// below, which goes on to the information items.
        /// </summary>
        public static void ClearAllResults(List<Field> fldList)
        {
            foreach (Field fld in fldList)
            {
                if (fld == null) continue;

                fld.Results.Clear();

                if (fld.SubFields == null) continue;
                // An empty list would do nothing in the recursive call anyway; this check only
                // skips that call.
                if (fld.SubFields.Count < 1) continue;

                ClearAllResults(fld.SubFields);
            }
        }
        public static void ClearAllResults(List<SubField> sfList)
        {
            foreach (SubField sf in sfList)
            {
                if (sf == null) continue;

                sf.Results.Clear();

                if (sf.InformationItems == null) continue;
                if (sf.InformationItems.Count < 1) continue;

                // Uses the non-recursive ClearResults overload, so the descent stops at the
                // information items.
                ClearResults(sf.InformationItems);
            }
        }

    }
}
