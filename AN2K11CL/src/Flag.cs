using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using System;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace AN2K11CL
{
    /// <summary>
    /// Represents a command line Flag.
    /// </summary>
    public class Flag
    {
        #region Public Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="Flag"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="description">The description.</param>
        public Flag(string name, string description)
        {
            Name = name;
            Description = description;
            // Every flag starts off. Only Options.AssignOptions turns one on.
            Enabled = false;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is enabled.
        /// </summary>
        public bool Enabled { get; set; }

        #endregion

        #region Public Method

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Name left-aligned in 10 characters between SmallTab markers, e.g. "-t" followed by 8
            // spaces, so descriptions line up.
            sb.AppendLine(string.Format("{0}{1, -10}{0}{2}", StringMarkup.SmallTab, Name, Description));
            // Formats to an empty string, leaving a blank line after each flag.
            sb.AppendLine(string.Format("", new object[0]));
            return sb.ToString();
        }
        #endregion
    }
}
