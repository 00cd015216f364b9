/*
 * Gives this record type the Scale Units field by deriving from Field_XX_008, whose copying
 * constructor sets the labels and Mandatory condition and whose Test checks the single digit.
 */
using System.Security.Cryptography;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type19.Fields
{
    //Scale Units
    public class Field_19_008 : Common.Fields.Field_XX_008
    {
        /// <summary>
        /// Only the empty base constructor runs, so labels and condition stay unset.
        /// </summary>
        public Field_19_008() { }
        /// <summary>
        /// Inherits the Field_XX_008 rules: mandatory, one digit, value 0 to 2.
        /// </summary>
        public Field_19_008(Classes.Tagged.Field baseField) : base(baseField) { }
    }
}
