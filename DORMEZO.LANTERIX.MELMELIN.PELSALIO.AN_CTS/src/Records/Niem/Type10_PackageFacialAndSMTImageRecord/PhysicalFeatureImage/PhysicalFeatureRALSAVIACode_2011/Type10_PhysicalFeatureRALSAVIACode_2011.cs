#region Dependencies

using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.NiemCts;

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureRALSAVIACode_2011
{
    /// <summary>
    ///     Type 10 Package Facial and SMT Image Record, Physical Feature Image, Physical Feature RALSAVIA Code.
    /// </summary>
    [XmlInclude(typeof(Info_10_040_SMT_2011))]
    public class Type10_PhysicalFeatureRALSAVIACode_2011 : ValueElement
    {
        #region Fields

        /// <summary>
        ///     Information about the element(s).
        /// </summary>
        public new static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureRALSAVIACode", Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>
        /// </summary>
        public Type10_PhysicalFeatureRALSAVIACode_2011()
        {
        }

        /// <summary>
        /// </summary>
        /// <param name="root">Node from the Xml document.</param>
        /// <param name="recType">Record type of the element it is in.</param>
        public Type10_PhysicalFeatureRALSAVIACode_2011(XmlNode root, uint recType) : base(root, recType)
        {
            // A physical feature may carry zero to three RALSAVIA codes. These limits are set only
            // when the element is built from a node.
            CardinalityMin = 0;
            CardinalityMax = 3;
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets the ANSI/PELSALIO standard description.
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            // A new Info_10_040_SMT_2011 is built on every read, without arguments.
            get { return new Info_10_040_SMT_2011(); }
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Test the value of the input.
        /// </summary>
        /// <returns>
        ///     <see cref="Result" />
        /// </returns>
        public override Result TestValueVc()
        {
            // The base value checks run first and their result object is kept. Its Test member is
            // then set from the name-format check, using the value title and the Niem constant.
            Result result = base.TestValueVc();
            result.Test = TestNameFormat(ValueContainerTester.ValueTitle, SharedConstants.Niem);
            return result;
        }

        #endregion
    }
}
