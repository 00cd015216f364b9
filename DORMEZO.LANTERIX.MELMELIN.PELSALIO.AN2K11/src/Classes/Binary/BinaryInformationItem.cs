using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary
{
    /// <summary>
    /// The Binary Information Item
    /// </summary>
    public class BinaryInformationItem : InformationItem
    {
        #region DataString
        /// <summary>
        /// Gets or sets the data string.
        /// </summary>
        public override string DataString
        {
            // Reading gives a display form. Data over 200 bytes returns placeholder text, which
            // cannot be passed back to the setter.
            get
            {
                return this.ToString();
            }
            set
            {
                // The value must be a hex string; it replaces Data outright.
                this.Data = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Hex.HexStringToByteArray(value);
            }
        }
        #endregion DataString

        #region Constructor(s)
        /// <summary>
		/// Standard/Normal constructor
		/// </summary>
		public BinaryInformationItem()
            :
            base()
        {
            // Each item starts with its own empty results list.
            this.Results = new List<Result>();
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="BinaryInformationItem"/> class.
        /// </summary>
        /// <param name="data">The data array.</param>
        public BinaryInformationItem(byte[] data)
        {
            this.Data = data;
            this.Results = new List<Result>();
            // Binary items carry no mnemonic.
            this.Mnemonic = "";
            this.Description = "Data";
        }
        #endregion Constructor(s)

        #region Test
        /// <summary>
        /// Tests the contents/data in this container
        /// </summary>
        public override void Test()
        {
        }
        #endregion Test

        #region DataToString
        /// <summary>
        /// Create a String representation of the data array
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string ret = "";
            // Data must not be null here. The 200-byte cutoff keeps large binary blocks out of
            // reports.
            if (Data.Length <= 200)
            {
                // Show the data as a hex string
                ret += DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Hex.ByteArrayToHexString(Data);
            }
            else
            {
                ret = "Data too long to display";
            }
            return ret;
        }
        #endregion DataToString
    }
}
