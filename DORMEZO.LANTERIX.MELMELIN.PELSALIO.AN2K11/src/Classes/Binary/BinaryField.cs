/*
 * Builds the base for binary fields, which starts with empty result and subfield lists and a
 * binary structure and has no field-level tests of its own. Its two text reports print the title,
 * a data section and the field's results. The data section is shown as hex, or as a placeholder
 * for field number 9 or, in the full report only, for 200 or more bytes. Write serializes the
 * field by joining the raw bytes of every information item, with no separators or framing.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary
{
    /// <summary>
    /// Base Type Binary IField
    /// </summary>
    public class BinaryField : Field
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public BinaryField()
        {
            Name = "Base Binary Field";
            // Both lists start empty rather than null, so Write returns an empty list and the
            // reports show zero results until subfields and results are added.
            Results = new List<Result>();
            SubFields = new List<SubField>();
            Structure = eFieldStructure.Binary;
        }

        #endregion

        #region IField Members

        /// <summary>
        /// Performs All IField-Level Tests
        /// </summary>
        public override void Test()
        {
        }

        #endregion

        #region Object Overrides

        ///<summary>
        /// Returns a String That Represents the Current Object.
        ///</summary>
        ///<returns>A String That Represents the Current Object.</returns>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine(Title);
            str.AppendLine(StringMarkup.SoftBreak);

            // The byte count of this buffer decides which display branch is taken below.
            byte[] buff = SubFieldUtilities.GetData(this);
            str.AppendLine("Data:");

            // The length check comes before the field-number check, so a 250-byte field 9 prints
            // "Data Too Long to Display." while a 150-byte field 9 prints "Image".
            if (buff.Length >= 200)
            {
                str.Append(StringMarkup.Tab);
                str.AppendLine("Data Too Long to Display.");
            }
            else if (FieldNumber == 9)
            {
                str.Append(StringMarkup.Tab);
                str.AppendLine("Image");
            }
            else
            {
                str.Append(StringMarkup.Tab);
                str.AppendLine(Hex.NiceHexString(
                    buff));
            }

            str.AppendLine();
            str.AppendLine(string.Format("Field Level Results ({0}):", Results.Count));
            foreach (Result result in Results)
            {
                str.Append(StringMarkup.Tab);
                str.AppendLine(string.Format("• {0}", result));
            }

            str.AppendLine(StringMarkup.SoftBreak);

            return str.ToString();
        }

        /// <summary>
        /// Returns a String representation of Only Non-Passes
        /// </summary>
        /// <returns>String representation of Object, Only Including Errors and/or Untestable Results</returns>
        public override string ToStringErrorsOnly()
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine(Title);
            str.AppendLine(StringMarkup.SoftBreak);

            str.AppendLine("Data:");

            // Unlike ToString there is no 200-byte cap here, so long non-image data is dumped in
            // full as hex.
            if (FieldNumber != 9)
            {
                str.Append(StringMarkup.Tab);
                str.AppendLine(Hex.NiceHexString(
                    SubFieldUtilities.GetData(this)));
            }
            else
            {
                str.Append(StringMarkup.Tab);
                str.AppendLine("Image");
            }

            str.AppendLine();
            str.AppendLine(string.Format("Field Level Results ({0}):", Results.Count));
            // Only results marked Error or Message are listed; results with any other outcome are
            // left out of this report.
            IEnumerable<Result> filtered = Results.Where(
                result =>
                result.Results == eResult.Error ||
                result.Results == eResult.Message);
            foreach (Result errOrWarn in filtered)
            {
                str.Append(StringMarkup.Tab);
                str.AppendLine(string.Format("• {0}", errOrWarn));
            }

            str.AppendLine(StringMarkup.SoftBreak);
            return str.ToString();
        }

        #endregion

        #region Implementation of Interface Method Write()

        /// <summary>
        /// Serializes the Object and Returns the Resulting List of Bytes.
        /// </summary>
        /// <returns>List of Bytes.</returns>
        public override List<byte> Write()
        {
            // Bytes are appended subfield by subfield and, within each, item by item, with nothing
            // between them; a subfield with items of 2 and 4 bytes followed by one with a 3-byte
            // item yields 9 bytes in that order.
            List<byte> retVal = new List<byte>();
            foreach (SubField subField in SubFields)
                foreach (InformationItem infItem in subField.InformationItems)
                    retVal.AddRange(infItem.Data);
            return retVal;
        }

        #endregion
    }
}
