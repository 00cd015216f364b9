using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests
{
    #region Classes

    /// <summary>
    /// Tests for Value Containers
    /// </summary>
    public class ValueContainerTests_An2013 : ValueContainerTests
    {
        #region Methods
        /// <summary>
        /// Tests whether the value is of the proper data type
        /// </summary>
        /// <param name="vc">The value container to be tested</param>
        /// <returns>
        /// The result with characterization <see cref="eLevel.ERROR"/> if the value is not of the proper type
        /// </returns>
        public override Result TestCharType(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.IHasValueDescription vc)
        {
            // The value string is read before the HasValue check, so GetValueString is called even
            // when the test is about to fail for a missing value.
            string name = vc.TestNameFormat(CharTypeTitle);
            string value = vc.GetValueString();

            if (!vc.HasValue)
                return new Result(eLevel.L1, name, eResult.Error, NoValueMessage);

            CharacterType charType = vc.ValueDescriptions.CharFormat.CharType;

            // Base character types are swapped for their 2013-edition counterparts so that value
            // checking and the message use the 2013 character sets. Any other type is used as it
            // stands.
            if (charType is Alphabetic)
                charType = new Alphabetic_An2K13();
            else if (charType is Alphanumeric)
                charType = new Alphanumeric_An2K13();
            else if (charType is AlphabeticSpecial)
                charType = new AlphabeticSpecial_An2K13(((AlphabeticSpecial)charType).SpecialByteList);
            else if (charType is AlphanumericSpecial)
                charType = new AlphanumericSpecial_An2K13(((AlphanumericSpecial)charType).SpecialByteList);

            string message = string.Format("The character type of the value present shall be {0}.", charType.Description);

            // For binary data only the message changes. StringIsOfType still runs against the
            // unchanged charType.
            if (vc.ValueDescriptions.CharFormat.CharType is Binary)
                message = "The data is binary data, which is interpreted as a non-negative Integer value. No character type test is performed.";

            bool result = charType.StringIsOfType(value);
            return new Result(eLevel.L1, name, result ? eResult.Ok : eResult.Error, message);
        }
        #endregion // Methods

        #region Constructors and Destructors
        /// <summary>
        /// Initialize the Value Container tests
        /// </summary>
        public ValueContainerTests_An2013()
        {
        }
        #endregion // Constructors and Destructors
    }
    #endregion // Classes
}
