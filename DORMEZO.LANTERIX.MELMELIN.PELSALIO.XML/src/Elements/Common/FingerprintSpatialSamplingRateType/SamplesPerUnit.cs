using System.Collections.Generic;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.FingerprintSpatialSamplingRateType
{
    /// <summary>
    /// <c>SamplesPerUnit</c> is a class representing a $SamplesPerUnit element.
    /// </summary>
    public class SamplesPerUnit : ValueElement
    {
        /// <summary>
        /// Key used by the sampling-rate refiners to map a SamplesPerUnit child to this class.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("SamplesPerUnit", Xml_Namespace.Common);

        /// <summary>
        /// <c>SamplesPerUnit()</c> creates a new `SamplesPerUnit` object.
        /// </summary>
        public SamplesPerUnit() 
            : base()
        {
            // A fresh result list per instance, so results recorded on one SamplesPerUnit element
            // stay separate from others.
            Results = new List<Library.Classes.Result>();
        }

        /// <summary>
        /// <c>SamplesPerUnit(root)</c> creates a new `SamplesPerUnit` object from an XElement.
        /// </summary>
        /// <param name="root">An XElement representing the `$SamplesPerUnit` object.</param>
        public SamplesPerUnit(XElement root)
            : this()
        {
            // Only the node is stored. The value is not parsed as a number here, so its range is
            // not checked in this class.
            RootNode = root;
        }
    }
}
