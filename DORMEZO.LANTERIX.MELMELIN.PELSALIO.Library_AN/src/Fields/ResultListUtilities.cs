/*
 * Empties the stored test results of fields, subfields and information items. ClearAllResults
 * walks down the hierarchy from tagged fields to subfields to information items, while each
 * ClearResults overload clears only the list it receives. Null entries in a list are skipped, but
 * a null list makes the LINQ Where call throw.
 */
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields
{
  public class ResultListUtilities
  {
        public void ClearAllResults(List<SubField> sfList)
        {
            // The subfield's own results are cleared first, and the item pass is skipped when
            // InformationItems is null or empty.
            foreach (var subfld in sfList.Where(sf => sf != null))
            {
                subfld.Results.Clear();

                if (subfld.InformationItems == null)
                {
                    continue;
                }

                if (subfld.InformationItems.Count < 1)
                {
                    continue;
                }

                ClearResults(subfld.InformationItems);
            }
        }

        public void ClearAllResults(List<TaggedField> fldList)
        {
            foreach (var fld in fldList.Where(fld => fld != null))
            {
                fld.Results.Clear();

                if (fld.SubFields == null)
                {
                    continue;
                }

                if (fld.SubFields.Count < 1)
                {
                    continue;
                }

                // Reaches information items only through the subfield overload, so clearing a list
                // of tagged fields empties results at all three levels.
                ClearAllResults(fld.SubFields);
            }
        }
        
        /// <summary>
        /// Unlike ClearAllResults, these overloads leave nested subfields and information items
        /// untouched.
        /// </summary>
        public void ClearResults(List<IInformationItem> iiList)
        {
            foreach (var ii in iiList.Where(ii => ii != null))
            {
                ii.Results.Clear();
            }
        }

        public void ClearResults(List<SubField> sfList)
        {
            foreach(var subfld in sfList.Where(sf => sf != null))
            {
                subfld.Results.Clear();
            }
        }

        public void ClearResults(List<IField> fldList)
        {
            foreach (var fld in fldList.Where(fld => fld != null))
            {
                fld.Results.Clear();
            }
        }

        public void ClearResults(List<InformationItem> iiList)
        {
            foreach (var ii in iiList.Where(ii => ii != null))
            {
                ii.Results.Clear();
            }
        }

        public void ClearResults(List<TaggedField> fldList)
        {
            foreach (var fld in fldList.Where(fld => fld != null))
            {
                fld.Results.Clear();
            }
        }
  }
}
