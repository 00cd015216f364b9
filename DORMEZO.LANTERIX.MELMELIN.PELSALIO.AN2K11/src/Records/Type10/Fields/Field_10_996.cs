using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    /// <summary>
    /// Class for handling Type 10 Field 996
    /// </summary>
    public class Field_10_996 : Field_XX_996
    {
        #region Constructors

		/// <summary>
		/// Creates a new instance of 10.996
		/// </summary>
		public Field_10_996() { }

		/// <summary>
		/// Creates a new instance of 10.996
		/// </summary>
		/// <param name="baseField">Base field object</param>
		public Field_10_996(Field baseField) : base(baseField) { }

		#endregion
    }
}
