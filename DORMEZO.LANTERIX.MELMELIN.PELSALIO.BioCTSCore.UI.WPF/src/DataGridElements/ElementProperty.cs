/*
 * Holds one element's display data: the Element itself, a name and value, a container flag, an
 * overall result, and a list of results that starts empty.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.DataGridElements
{
    public class ElementProperty
    {
        /// <summary>
        /// Starting Results as an empty list lets callers add to it or enumerate it right after
        /// construction without a null check.
        /// </summary>
        public ElementProperty()
        {
            // Results starts as an empty list, so it is not null until someone assigns null to it.
            Results = [];
        }

        public Element Element
        {
            get;
            set;
        }

        public bool IsContainer
        {
            get; set;
        }

        public string Name
        {
            get;
            set;
        }

        public eOverallResult OverallResult
        {
            get; set;
        }

        public List<Result> Results
        {
            get; set;
        }

        public string Value
        {
            get; set;
        }
    }
}
