/*
 * Empties the Results list of every non-null information item in the given list, leaving the items
 * and the list itself in place.
 */
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional {
	public class ResultListUtilities : Library_AN.Fields.ResultListUtilities {
		public void ClearResults(List<InformationItem> iiList) {
			// Null entries are filtered out rather than dereferenced.
			foreach (var ii in iiList.Where(ii => ii != null)) {
				ii.Results.Clear();
			}
		}
	}
}
