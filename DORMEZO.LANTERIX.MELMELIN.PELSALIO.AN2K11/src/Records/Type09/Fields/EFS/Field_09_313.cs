/*
 * Ridge wavelength map format field for type 9 extended feature data, built from a copied generic
 * field with its condition left Unknown; validation comes entirely from inherited Field behaviour.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.EFS
{
    public class Field_09_313 : Field
    {
        #region constructors

        public Field_09_313 ()
        {
        }

        public Field_09_313 (Field baseField) : base (baseField)
        {
            Name = "Ridge Wavelength Map Format";
            Abbreviation = "RWF";
            Condition = eCondition.Unknown;
        }

        #endregion
    }
}
