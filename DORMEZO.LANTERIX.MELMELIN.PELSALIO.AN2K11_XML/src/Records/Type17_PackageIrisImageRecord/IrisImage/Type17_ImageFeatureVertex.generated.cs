/*
 * Specializes the polygon vertex for iris image features and only hides the static Info. Parsing,
 * the 2..99 cardinality and the mandatory coordinates all come from the base constructor.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage
{
    using System.Xml;
    
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups;
    
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

    
    /// <summary>
    /// Because the base class's Parse is sealed and refers to the base Info, undefined children of
    /// this vertex are tagged with the base Info, not this class's Info.
    /// </summary>
    public class Type17_ImageFeatureVertex : PositionPolygonVertexBase
    {
        #region XML Information
        /// <summary>XML Element Static Information</summary>
        new public static readonly Xml_Information Info = new Xml_Information("ImageFeatureVertex", Xml_Namespace.Biom);
        #endregion XML Information

        
        #region Constructors
        /// <summary>Default constructor of ImageFeatureVertex</summary>
        public Type17_ImageFeatureVertex()
            : base()
        { }
        
        /// <summary>Constructor of ImageFeatureVertex with initialization parameters</summary>
        public Type17_ImageFeatureVertex(XmlNode root, uint recType, uint fldNum)
            : base(root, recType, fldNum)
        { }
        #endregion Constructors
    }
}
