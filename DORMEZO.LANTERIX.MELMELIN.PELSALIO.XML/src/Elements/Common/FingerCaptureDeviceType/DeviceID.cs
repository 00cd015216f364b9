using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.RegistryIDType;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.FingerCaptureDeviceType
{
    /// <summary>
    /// <c>DeviceID</c> is a class representing a $DeviceID element.
    /// </summary>
    public class DeviceID : RegistryIDType.RegistryIDType
    {
        /// <summary>
        /// Name under which FingerCaptureDeviceType maps a DeviceID child. Its Identifier and
        /// Organization children come from the inherited RegistryIDType refiners.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("DeviceID", Xml_Namespace.Common);

        /// <summary>
        /// <c>DeviceID()</c> creates a new `DeviceID` object.
        /// </summary>
        public DeviceID() 
            : base()
        {
            // A fresh result list per instance, so results recorded on one DeviceID element stay
            // separate from others.
            Results = new List<Library.Classes.Result>();
        }

        /// <summary>
        /// <c>DeviceID(root)</c> creates a new `DeviceID` object from an XElement.
        /// </summary>
        /// <param name="root">An XElement representing the `$DeviceID` object.</param>
        public DeviceID(XElement root)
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
