using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.RegistryIDType;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.FingerCaptureDeviceType.CertificationIDList
{
    /// <summary>
    /// <c>CertificationID</c> is a class representing a $CertificationID element.
    /// </summary>
    public class CertificationID : RegistryIDType.RegistryIDType
    {
        /// <summary>
        /// Name under which CertificationIDList maps each CertificationID child. Identifier and
        /// Organization parsing is inherited from RegistryIDType.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("CertificationID", Xml_Namespace.Common);

        /// <summary>
        /// <c>CertificationID()</c> creates a new `CertificationID` object.
        /// </summary>
        public CertificationID() 
            : base()
        {
            // A fresh result list per instance, so results recorded on one CertificationID element
            // stay separate from others.
            Results = new List<Library.Classes.Result>();
        }

        /// <summary>
        /// <c>CertificationID(root)</c> creates a new `CertificationID` object from an XElement.
        /// </summary>
        /// <param name="root">An XElement representing the `$CertificationID` object.</param>
        public CertificationID(XElement root)
            : this()
        {
            // RootNode must be set before Parse, which reads its children through the inherited
            // RegistryIDType refiners.
            RootNode = root;
            // Parse is called explicitly because the chained parameterless constructor never
            // parses.
            Parse();
        }
    }
}
