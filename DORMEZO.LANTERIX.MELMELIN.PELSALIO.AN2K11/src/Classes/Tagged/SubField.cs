/*
 * Models one subfield of a tagged record as a raw byte buffer, a list of information items, its
 * own validation results and the record type and field number it sits under. Length and
 * OverallResult combine the subfield's own state with that of each item: Length adds up byte
 * counts, and OverallResult fails on a serious result at either level. ToString and
 * ToStringErrorsOnly print the same indented tree of subfield results and item results, the second
 * keeping only Error and Critical entries.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged
{
    #region - Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using System.Xml.Serialization;

    #endregion

    #region - Class: SubField

    /// <summary>
    /// Lets the XML serializer handle BinaryInformationItem objects placed in the InformationItems
    /// list, which is typed as the base InformationItem.
    /// </summary>
    [XmlInclude(typeof (BinaryInformationItem))]
	[XmlInclude( typeof( InformationItem ) )]
    public class SubField 
    {
        #region Member Variables

		/// <summary>
		/// Bytes held by the subfield itself; Length adds these to the item bytes, so they are
		/// counted apart from any item's Data.
		/// </summary>
		private byte[] mData;
		private List<InformationItem> mInformationItems;
        private List<Result> mResults;
		/// <summary>
		/// Record type and field number are only stored here and are not read by any logic in this
		/// class.
		/// </summary>
		private UInt32 mParentRecordType;
		private UInt32 mParentFieldNumber;

        #endregion

        #region Properties

		public byte[] Data
		{
			get { return mData; }
			set { mData = value; }
		}

        /// <summary>
        /// Exactly one item reads as "Field"; zero or several items read as "Subfield".
        /// </summary>
        public virtual string Description { get { return InformationItems.Count == 1 ? "Field" : "Subfield"; } }

		public List<InformationItem> InformationItems
		{
			get { return mInformationItems; }
			set { mInformationItems = value; }
		}

		public UInt32 Length
		{
			get
			{
				// Data must be set before Length is read, because no constructor assigns it and
				// mData.Length would throw on null; each item's Data must also be non-null.
				// Example: 3 own bytes plus items of 2 and 4 bytes gives 9.
				var subfieldItemLength = (UInt32)InformationItems.Sum( sfe => sfe.Data.Length );
				return (UInt32)mData.Length + subfieldItemLength;
			}
		}

        public eOverallResult OverallResult
        {
            get
            {
                // Only PELSALIO_ERROR and USER_ERROR fail the subfield. Any other result value
                // counts as a pass.
                if ( Results.Any( result => result.Results == eResult.Error || result.Results == eResult.Critical ) )
                    return eOverallResult.Fail;

                // Runs only when no own result is Error or Critical; then a single failing item is
                // enough to fail the subfield, and with no items and no serious results it passes.
                if ( InformationItems.Any( infoItem => infoItem.OverallResult == eOverallResult.Fail ) )
                    return eOverallResult.Fail;

                return eOverallResult.Pass;
            }
        }

		public List<Result> Results
		{
			get { return mResults; }
			set { mResults = value; }
		}

		public UInt32 ParentRecordType
		{
			get { return mParentRecordType; }
			set { mParentRecordType = value; }
		}

		public UInt32 ParentFieldNumber
		{
			get { return mParentFieldNumber; }
			set { mParentFieldNumber = value; }
		}

        #endregion

        #region Constructor(s)

		/// <summary>
		/// Both lists start empty so Results, InformationItems and the LINQ calls over them never
		/// see null from construction.
		/// </summary>
		public SubField()
		{
			Results = new List<Result>();
			InformationItems = new List<InformationItem>();
		}

		public SubField( InformationItem item )
			: this()
		{
			InformationItems.Add( item );
		}

		public SubField( List<InformationItem> itemList )
			: this()
		{
			// A null list leaves the subfield with an empty item list rather than failing.
			if ( itemList != null )
			{
				InformationItems.AddRange( itemList );
			}
		}
        #endregion

        #region Overrides

        /// <summary>
        /// Returns a <see cref="System.String"/> that describes this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> describing this instance.
        /// </returns>
        public override string ToString()
        {
            // Lines are a header with the subfield's result count, then each own result indented
            // two tabs, then each item with its mnemonic, description and data between bars,
            // followed by its results indented three tabs.
            var sb = new StringBuilder();
            sb.AppendLine(string.Format("{0} Results ({1}):", Description, Results.Count));

            Result r;
            foreach (var instance in Results)
            {
                r = instance;

                sb.Append(StringMarkup.Tab);
                sb.Append(StringMarkup.Tab);
                sb.AppendLine(string.Format("• {0}", r));
            }

            foreach (var infoItem in InformationItems)
            {
                sb.Append(StringMarkup.Tab);
                sb.Append(StringMarkup.Tab);
                sb.AppendLine(string.Format("{0} {1}: |{2}|", infoItem.Mnemonic, infoItem.Description, infoItem.DataString));

                sb.Append(StringMarkup.Tab);
                sb.Append(StringMarkup.Tab);
                sb.Append(StringMarkup.Tab);
                sb.AppendLine(string.Format("Results ({0}):", infoItem.Results.Count));


                foreach (var instance in infoItem.Results)
                {
                    r = instance;

                    sb.Append(StringMarkup.Tab);
                    sb.Append(StringMarkup.Tab);
                    sb.Append(StringMarkup.Tab);
                    sb.AppendLine(string.Format("• {0}", r));
                }
            }

            return sb.ToString();
        }

        public string ToStringErrorsOnly()
        {
            var sb = new StringBuilder();
            sb.AppendLine(string.Format("{0} Results ({1}):", Description, Results.Count));

            Result r;
            // Only Error and Critical results are printed here, the same two values that make
            // OverallResult fail.
            foreach (var instance in Results.Where( result => result.Results == eResult.Error || result.Results == eResult.Critical ))
            {
                r = instance;

                sb.Append(StringMarkup.Tab);
                sb.Append(StringMarkup.Tab);
                sb.AppendLine(string.Format("• {0}", r));
            }

            // Every item is still listed, even one with no serious results, so the item lines
            // appear whatever the filter keeps.
            foreach (var infoItem in InformationItems)
            {
                sb.Append(StringMarkup.Tab);
                sb.Append(StringMarkup.Tab);
                sb.AppendLine(string.Format("{0} {1}: |{2}|", infoItem.Mnemonic, infoItem.Description, infoItem.DataString));

                sb.Append(StringMarkup.Tab);
                sb.Append(StringMarkup.Tab);
                sb.Append(StringMarkup.Tab);
                sb.AppendLine(string.Format("Results ({0}):", infoItem.Results.Count));


                // The item's results are filtered the same way as the subfield's own results
                // above.
                foreach (var instance in infoItem.Results.Where( result => result.Results == eResult.Error || result.Results == eResult.Critical))
                {
                    r = instance;

                    sb.Append(StringMarkup.Tab);
                    sb.Append(StringMarkup.Tab);
                    sb.Append(StringMarkup.Tab);
                    sb.AppendLine(string.Format("• {0}", r));
                }
            }

            return sb.ToString();
        }

        #endregion

    }

    #endregion
}
