/*
 * Marks an extended data block as a certification block. Parsing, XML output and testing are left
 * to the ExtendedData base.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Extensions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.QualityBlock;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.CertificationBlock
{
    public class CertificationBlock : ExtendedData
    {
        /// <summary>
        /// Hides the base FieldMinimumSize with a value of 3 bytes for this block type.
        /// </summary>
        public new static ulong FieldMinimumSize => 3;

        public CertificationBlock() : this(true) { }

        public CertificationBlock(bool defaults)
        {
            Type = eExtendedDataType.Certification;
        }

        /// <summary>
        /// Delegates to the shared parser and passes this instance as the object to fill.
        /// </summary>
        public ulong Parse(byte[] data, ulong index)
        {
            return Parse(this, data, index);
        }

        /// <summary>
        /// Starts at offset 0 and discards the value the parser returns.
        /// </summary>
        public void Parse(byte[] data)
        {
            Parse(data, 0);
        }

        public override ulong AddXmlElements(System.Xml.XmlDocument doc, System.Xml.XmlElement parent)
        {
            var result = base.AddXmlElements(doc, parent);
            return result;
        }

        public override List<Result> Test()
        {
            var results = base.Test();
            if (OverrideData != null) return results;
            return results;
        }

        public override void GetTemplate()
        {
        }
    }
}
