using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.FingerCaptureDeviceType.CertificationIDList;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.FingerCaptureDeviceType.CertificationIDList
{
    /// <summary>
    /// <c>CertificationIDList</c> is a class representing a $CertificationIDList element.
    /// </summary>
    public class CertificationIDList : ContainerElement
    {
        /// <summary>
        /// Name under which FingerCaptureDeviceType maps this list. The only child type it maps is
        /// CertificationID, and the list may hold any number of them.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("CertificationIDList", Xml_Namespace.Common);

        /// <summary>
        /// <c>CertificationIDList()</c> creates a new `CertificationIDList` object.
        /// </summary>
        public CertificationIDList() 
            : base()
        {
            // A fresh result list per instance, so results recorded on one list element stay
            // separate from others.
            Results = new List<Library.Classes.Result>();
        }

        /// <summary>
        /// <c>CertificationIDList(root)</c> creates a new `CertificationIDList` object from an XElement.
        /// </summary>
        /// <param name="root">An XElement representing the `$CertificationIDList` object.</param>
        public CertificationIDList(XElement root)
            : this()
        {
            // RootNode must be set before Parse reads the CertificationID children.
            RootNode = root;
            // Each CertificationID parses its own subtree in its constructor, so by the time this
            // call returns the whole list is parsed.
            Parse();
        }

        /// <summary>
        /// <c>ElementRefiners</c> is a Lambda Dictionary formatted as:
        /// <c>{ `ElementName`, (XElement, string) => new `ElementClass` } (XElement)</c>.
        /// It maps each non-pre-existing element name to a function that creates a new element object from an XElement.
        /// </summary>
        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners => new Dictionary<string, Func<XElement, string, Element>>()
        {
            { CertificationID.Info.Name, (child, _) => new CertificationID(child) }
        };
    }
}
