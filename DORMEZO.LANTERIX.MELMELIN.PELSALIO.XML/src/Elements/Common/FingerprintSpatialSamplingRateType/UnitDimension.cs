using System.Collections.Generic;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.FingerprintSpatialSamplingRateType
{
    /// <summary>
    /// <c>UnitDimension</c> is a class representing a $UnitDimension element.
    /// </summary>
    public class UnitDimension : ValueElement
    {
        /// <summary>
        /// Key used by the sampling-rate refiners to map a UnitDimension child to this class.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("UnitDimension", Xml_Namespace.Common);

        /// <summary>
        /// <c>UnitDimension()</c> creates a new `UnitDimension` object.
        /// </summary>
        public UnitDimension() 
            : base()
        {
            // A fresh result list per instance, so results recorded on one UnitDimension element
            // stay separate from others.
            Results = new List<Library.Classes.Result>();
        }

        /// <summary>
        /// <c>UnitDimension(root)</c> creates a new `UnitDimension` object from an XElement.
        /// </summary>
        /// <param name="root">An XElement representing the `$UnitDimension` object.</param>
        public UnitDimension(XElement root)
            : this()
        {
            // Only the node is stored. As a ValueElement it has no refiners and no Parse call
            // here, so nested children are not turned into element objects.
            RootNode = root;
        }
    }
}
