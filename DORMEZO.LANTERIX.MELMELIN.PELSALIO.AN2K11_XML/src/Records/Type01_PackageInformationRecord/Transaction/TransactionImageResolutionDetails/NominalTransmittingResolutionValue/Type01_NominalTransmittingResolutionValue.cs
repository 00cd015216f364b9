using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionImageResolutionDetails.NominalTransmittingResolutionValue
{
    /// <summary>
    /// The Nominal Transmitting Resolution DF provides a resolution at which a compression ratio is
    /// achieved or at which some other event occurs. In 2011 Baseline, this DF allows resolution
    /// series for projects like RGB color, where the resolution of the color information in each of 3
    /// channels might differ from the resolution of the brightness channel. If the image resolution is
    /// constant along both axes, the DF 971 shall contain the constant value in pixels per inch (ppi). If
    /// a scanner cannot make a uniform scan of n ppi by n ppi, use DF 970 to express the resolution in
    /// both the x and the y axes. This DF is recommended.
    /// </summary>
    public class Type01_NominalTransmittingResolutionValue : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("NominalTransmittingResolutionValue", Xml_Namespace.Biom);

        public Type01_NominalTransmittingResolutionValue()
        {
        }

        /// <summary>
        /// Value must be 4 or 5 characters of digits and periods, e.g. "500.0" or "1000"; "500" is
        /// too short and fails the length check.
        /// </summary>
        public Type01_NominalTransmittingResolutionValue(XmlNode root, uint recType)
            : base(root, recType,
                new CharacterConstraints(4, 5,
                    new NumericSpecial(CharTypeSpecial.PeriodSpecialChar())))
        {
            FieldNumber = 12;
            Mnemonic = "NTR";
            // Leading zeros are accepted, so "0500" passes the character check.
            AllowLeadingZeros = true;
        }
        protected override Result TestValue()
        {
          // Beyond the character rules, the layout of the number is checked by the shared
          // resolution-format test.
          return ValueElementTests.TestResolutionFormat(this);
        }
    }
}
