using System.Collections.Generic;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.FingerCaptureDeviceType
{
    /// <summary>
    /// <c>Technology</c> is a class representing a $Technology element.
    /// </summary>
    public class Technology : ValueElement
    {
        /// <summary>
        /// Key used by FingerCaptureDeviceType.ElementRefiners to map a Technology child to this
        /// class.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("Technology", Xml_Namespace.Common);

        /// <summary>
        /// <c>Technology()</c> creates a new `Technology` object.
        /// </summary>
        public Technology() 
            : base()
        {
            // A fresh result list per instance, so results recorded on one Technology element stay
            // separate from others.
            Results = new List<Library.Classes.Result>();
        }

        /// <summary>
        /// <c>Technology(root)</c> creates a new `Technology` object from an XElement.
        /// </summary>
        /// <param name="root">An XElement representing the `$Technology` object.</param>
        public Technology(XElement root)
            : this()
        {
            // Only the node is stored. As a ValueElement it has no refiners and no Parse call
            // here, so nested children are not turned into element objects.
            RootNode = root;
        }
    }
}
