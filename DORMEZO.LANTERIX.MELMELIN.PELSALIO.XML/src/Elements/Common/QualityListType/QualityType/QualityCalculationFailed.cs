using System.Collections.Generic;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.QualityListType.QualityType
{
    /// <summary>
    /// <c>QualityCalculationFailed</c> is a class representing a $QualityCalculationFailed element.
    /// </summary>
    public class QualityCalculationFailed : ValueElement
    {
        /// <summary>
        /// Key used by QualityType.ElementRefiners to map a QualityCalculationFailed child to this
        /// class.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("QualityCalculationFailed", Xml_Namespace.Common);

        /// <summary>
        /// <c>QualityCalculationFailed()</c> creates a new `QualityCalculationFailed` object.
        /// </summary>
        public QualityCalculationFailed() 
            : base()
        {
            // A fresh result list per instance, so results recorded on one
            // QualityCalculationFailed element stay separate from others.
            Results = new List<Library.Classes.Result>();
        }

        /// <summary>
        /// <c>QualityCalculationFailed(root)</c> creates a new `QualityCalculationFailed` object from an XElement.
        /// </summary>
        /// <param name="root">An XElement representing the `$QualityCalculationFailed` object.</param>
        public QualityCalculationFailed(XElement root)
            : this()
        {
            // Only the node is stored. As a ValueElement it has no refiners and no Parse call
            // here, so nested children are not turned into element objects.
            RootNode = root;
        }
    }
}
