/*
 * Gives a generic parsed field the name and abbreviation of the skeletonized-image field and marks
 * its condition Unknown. No shape or content tests are added here, so only inherited behaviour
 * applies.
 */
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Field = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.Field;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.EFS
{
    ///<summary>
    /// Skeletonized Image.
    ///</summary>
    public class Field_09_372 : Field
    {
        public Field_09_372() { }

        /// <summary>
        /// The base field is copied first, and the metadata set here then replaces whatever was
        /// copied.
        /// </summary>
        public Field_09_372( Field baseField )
            : base( baseField )
        {
            Name = "Skeletonized Image";
            Abbreviation = "SIM";
            Condition = eCondition.Unknown;
        }
    }
}
