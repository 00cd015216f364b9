namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Parser
{
    using System;
    using System.Collections.Generic;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;

    public class BinaryFieldParser
    {
        private readonly byte[] Data;

        private uint Index;

        public BinaryFieldParser(byte[] input)
        {
            // The array is held by reference, so later changes to it are seen by the parser.
            this.Data = input;
            this.Index = 0;
        }

        /// <summary>
        /// Certifies that the current position of the index is not at the end of the internal data array.
        /// </summary>
        public bool CanParse()
        {
            // Is true only while at least two bytes remain from Index. With Length 10, Index 8
            // gives true and Index 9 gives false. An empty array gives false.
            return this.Index < this.Data.Length - 1;
        }

        /// <summary>
        /// Certifies that length bytes remain from the current index.
        /// </summary>
        public bool CanParse(uint length)
        {
            return this.Index < this.Data.Length && length <= (long)this.Data.Length - this.Index;
        }

        /// <summary>
        /// Retrieves a single binary field object starting at the current index based on the length given.
        /// </summary>
        /// <param name="length">
        /// The object returned by this method returns the length number of bytes
        /// from a given starting byte.
        /// </param>
        /// <returns>The <c>BinaryField</c> containing the data for the specified starting index and length.</returns>
        public BinaryField GetField(uint length)
        {
            // Out-of-range requests return null instead of throwing. With Length 10 and Index 4,
            // lengths up to 6 are accepted.
            if (this.Index >= this.Data.Length || length > (long)this.Data.Length - this.Index)
            {
                return null;
            }

            var ret = new BinaryField();
            if (ret.SubFields == null)
            {
                ret.SubFields = new List<SubField>();
            }

            // Each field gets exactly one subfield, and the bytes are stored on the field itself.
            ret.SubFields.Add(new SubField(new BinaryInformationItem()));
            byte[] rdata = new byte[length];
            // Index moves past the bytes taken, so the next call reads the following field.
            Array.Copy(this.Data, this.Index, rdata, 0, length);
            this.Index += length;
            ret.Data = rdata;
            return ret;
        }

        /// <summary>
        /// Retrieves the bytes from the current index to the end as one field; null when none remain.
        /// </summary>
        public BinaryField GetFieldRemaining()
        {
            return this.Index >= this.Data.Length ? null : this.GetField((uint)this.Data.Length - this.Index);
        }

        /// <summary>
        /// Sets the index and then calls the <c>GetField(uint length)</c>.
        ///   <seealso cref="GetField(uint)"/>
        /// </summary>
        /// <param name="length">
        /// The object returned by this method returns the length number of bytes
        /// from a given starting byte.
        /// </param>
        /// <param name="index">
        /// The starting index used in obtained the information from the field.
        /// </param>
        /// <returns><c>GetField(uint length)</c></returns>
        public BinaryField GetFieldAt(uint length, uint index)
        {
            // Index keeps this value even when GetField returns null.
            this.Index = index;
            return this.GetField(length);
        }
    }
}
