using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.QualityListType.QualityType;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.QualityListType
{
    /// <summary>
    /// <c>Quality</c> is a class representing a $Quality element.
    /// </summary>
    public class Quality : QualityType.QualityType
    {
        /// <summary>
        /// Key used by QualityListType.ElementRefiners to map each Quality child to this class. The
        /// Algorithm, Score and QualityCalculationFailed children are inherited from QualityType.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("Quality", Xml_Namespace.Common);

        /// <summary>
        /// <c>Quality()</c> creates a new `Quality` object.
        /// </summary>
        public Quality() 
            : base()
        {
            // A fresh result list per instance, so results recorded on one Quality element stay
            // separate from others.
            Results = new List<Library.Classes.Result>();
        }

        /// <summary>
        /// <c>Quality(root)</c> creates a new `Quality` object from an XElement.
        /// </summary>
        /// <param name="root">An XElement representing the `$Quality` object.</param>
        public Quality(XElement root)
            : this()
        {
            // RootNode must be set before Parse, which reads its children through the inherited
            // QualityType refiners.
            RootNode = root;
            // Parse is called here because this constructor chains to the parameterless base
            // constructor, not to QualityType(root).
            Parse();
        }
    }
}
