/*
 * Builds the typed children of a biometric capture detail element in the Biom namespace. The
 * run-time constructor passes the XML root and record type to ContainerElement and then calls
 * Refine. Refine walks the direct children in order. It wraps each recognized child (location, UTC
 * date-time, capture date, estimated date range, device identification, make, model, serial number
 * and organization) in its own class and appends it to Elements. Comment children are dropped, and
 * any other child becomes an UndefinedElement given this container's Info. The loop sets no limit
 * on repeats, so every occurrence of a child is wrapped.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureOrganization_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.MakeModelSerialNumber;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type22.NonPhotographicImageryDetail.BiometricCaptureDetail_2013
{
    /// <summary>
    /// Lets XmlSerializer write and read these wrapper types where they sit behind a base-typed
    /// member.
    /// </summary>
    [XmlInclude(typeof(CaptureOrganizationBase_2013))]
    [XmlInclude(typeof(CaptureDeviceModelTextBase))]
    [XmlInclude(typeof(CaptureLocationBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type22_CaptureDate_2013))]
    [XmlInclude(typeof(CaptureDeviceMakeTextBase))]
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [XmlInclude(typeof(CaptureDeviceSerialNumberTextBase))]
    [XmlInclude(typeof(ImageCaptureDateEstimateRangeBase_2013))]
    [XmlInclude(typeof(CaptureDeviceIdentificationBase))]
    public class Type22_BiometricCaptureDetail_2013 : ContainerElement
    {
        #region Static Properties

        /// <summary>
        /// Name and namespace of this container; it is also handed to each UndefinedElement that
        /// Refine creates.
        /// </summary>
        public static readonly Xml_Information Info =
            new Xml_Information("BiometricCaptureDetail", Xml_Namespace.Biom);

        #endregion Static Properties

        #region Constructors

        #region Compile-time Use
        /// <summary>
        /// Parameterless constructor for XmlSerializer. It does not call Refine, so no children are
        /// built from XML.
        /// </summary>
        public Type22_BiometricCaptureDetail_2013()
        {
        }

        #endregion Compile-time Use

        #region Run-time Use
        /// <summary>
        /// Refine reads RootNode and RecordType, so it can only run after this base call has
        /// received root and recType.
        /// </summary>
        public Type22_BiometricCaptureDetail_2013(XElement root, uint recType)
            : base(root, recType)
        {
            // Refine is sealed, so this call from the constructor cannot reach an override in a
            // further derived class.
            Refine();
        }
        #endregion Run-time Use

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Each child's fully qualified name is compared with each candidate's Info in turn, and
        /// the first match decides the wrapper. The order of the branches matters only if two Info
        /// names were ever equal.
        /// </summary>
        public sealed override void Refine()
        {
            //<biom:BiometricCaptureDetail>
            foreach (var e in RootNode.Elements())
            {
                // A child can match more than one of these tests only if two wrappers shared a
                // name; otherwise each child takes exactly one branch.
                if (XNode_Ext.FullyQualifiedName(e) == CaptureLocationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureLocationBase(e, RecordType));
                }
                else if (XNode_Ext.FullyQualifiedName(e) == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureUTCDateTimeBase(e, RecordType));
                }
                else if (XNode_Ext.FullyQualifiedName(e) == Type22_CaptureDate_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type22_CaptureDate_2013(e, RecordType));
                }
                else if (XNode_Ext.FullyQualifiedName(e) == ImageCaptureDateEstimateRangeBase_2013.Info.FullyQualifiedElementName)
                {
                    // The extra value 5 is passed through unchanged to the range wrapper; the
                    // other wrappers here take only the element and the record type.
                    Elements.Add(new ImageCaptureDateEstimateRangeBase_2013(e, RecordType, 5));
                }
                else if (XNode_Ext.FullyQualifiedName(e) == CaptureDeviceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceIdentificationBase(e, RecordType));
                }
                else if (XNode_Ext.FullyQualifiedName(e) == CaptureDeviceMakeTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMakeTextBase(e, RecordType));
                }
                else if (XNode_Ext.FullyQualifiedName(e) == CaptureDeviceModelTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceModelTextBase(e, RecordType));
                }
                else if (XNode_Ext.FullyQualifiedName(e) == CaptureDeviceSerialNumberTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceSerialNumberTextBase(e, RecordType));
                }
                else if (XNode_Ext.FullyQualifiedName(e) == CaptureOrganizationBase_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureOrganizationBase_2013(e, RecordType));
                }
                else if (XNode_Ext.FullyQualifiedName(e) != SharedConstants.CommentId)
                {
                    // Unknown children are kept rather than discarded, so a later pass over
                    // Elements still sees them in document order; only children whose name equals
                    // SharedConstants.CommentId are left out.
                    Elements.Add(new UndefinedElement(e, Info, RecordType));
                }
            }
            //</biom:BiometricCaptureDetail>
        }

        #endregion Methods
    }
}
