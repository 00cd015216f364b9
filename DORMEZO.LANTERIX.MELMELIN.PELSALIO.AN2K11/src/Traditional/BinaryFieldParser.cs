using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Traditional
{
    /// <summary>
    /// Reads fixed-length binary fields: one subfield holding one item with the bytes read.
    /// </summary>
    public class BinaryFieldParser
    {
        private readonly byte[] Data;
        private uint Index;

        public BinaryFieldParser(byte[] input)
        {
            Data = input;
            Index = 0;
        }

        /// <summary>
        /// Null when fewer than length bytes remain.
        /// </summary>
        public Field GetField(uint length)
        {
            if (Data == null || Index >= Data.Length || length > (long)Data.Length - Index)
            {
                return null;
            }
            byte[] rdata = new byte[length];
            Array.Copy(Data, Index, rdata, 0, length);
            Index += length;

            var subField = new BinarySubField();
            subField.InformationItems.Add(new BinaryInformationItem(rdata));
            var field = new BinaryField();
            field.SubFields = new List<SubField> { subField };
            return field;
        }

        public Field GetFieldAt(uint length, uint index)
        {
            Index = index;
            return GetField(length);
        }
    }
}
