using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10.Common
{
    using System.Collections.Generic;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;

    using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

    /// <summary>
    /// Field specifies the two planar coordinates (x,y) for up to four feature points identified in the facial image:
    ///     - The outer corners of the left eye 
    ///     - The outer corners of the right eye
    /// The use of X and Y coordinate components is self-descriptive and proven in the art. The point X=0,Y=0 is defined as the top left corner of the image.
    /// </summary>
    public class Info_10_YYY_FPC_2013 : Info_10_YYY_FPC_2011
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Info_10_YYY_FPC_2013"/> class.
        /// </summary>
        public Info_10_YYY_FPC_2013()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Info_10_YYY_FPC_2013"/> class.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        public Info_10_YYY_FPC_2013(uint fieldNumber)
        {
            // Storing the caller's field number lets one description serve more than one Type-10
            // field. The field 29 and 32 subclasses instead use the parameterless constructor and
            // override FieldNumber.
            FieldNum = fieldNumber;
        }

        /// <summary>
        /// Gets the value constraints of ValueDescriptions
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Codes are checked against three tables: the eye and nostril center points, the
                // ISO/IEC 14496-2 feature point codes and the anthropometric landmarks. A new
                // source of codes needs its table added to this list.
                return
                    new ValueConstraints(
                        eValueType.String,
                        new MemberOfTables<string>(
                            new List<Table<string>>
                            {
                                AnsiPelsalioTables2013.FigureEyeAndNostrilCenterFeaturePoints, 
                                AnsiPelsalioTables2013.FigureFeaturePointCodesDefinedInIsoIec14496_2, 
                                AnsiPelsalioTables2013.TableIsoDefinitionsOfAnthropometricLandmarks
                            }, 
                            true));
            }
        }
    }
}
