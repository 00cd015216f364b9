namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type08_PackageSignatureImageRecord.ImageHorizontalLineLengthPixelQuantity
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    using AN2K11_XML.Classes;
    using AN2K11_XML.Classes.Elements;
    using Library;
    using Library.Classes;
    using Library.Enumerations;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;

    /// <summary>
    /// Type08_ImageHorizontalLineLengthPixelQuantity (Type-8:002 Field)
    /// </summary>
    public class Type08_ImageHorizontalLineLengthPixelQuantity : ImageHorizontalLineLengthPixelQuantityBase
    {
        /// <summary>
        /// Special Default Constructor for XmlSerialization.
        /// </summary>
        public Type08_ImageHorizontalLineLengthPixelQuantity()
        {
        }
        
        /// <summary>
        /// When Overridden, this method will Populated Sub-Elements
        /// </summary>
        /// <param name="root">
        /// The root <see cref="XmlNode"/>.
        /// </param>
        /// <param name="recType">
        /// The record Type.
        /// </param>
        public Type08_ImageHorizontalLineLengthPixelQuantity(XmlNode root, uint recType)
            : base(root, recType)
        {
        }

        /// <summary>
        /// When Overridden, this method adds Simple/Primitive Element Tests
        /// </summary>
        public override void Test()
        {
            // The base class's tests also run, together with the range test below.
            base.Test();
        }

        /// <summary>
        /// The Simple/Primitive Tests of the Value Element.
        /// </summary>
        /// <returns>
        /// The <see cref="Result"/>.
        /// </returns>
        protected override Result TestValue()
        {
            string name = this.TestNameFormat(ValueTitle);

            // Test 1 - Has the correct Value format, entirely numeric and Predefined High and Low values
            Result result01 = AssertTest.InclusiveRange(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel.L1, name, this.GetValueString(this.AllowWhiteSpace), 10U, 65535);

            return result01;
        }
    }
}
