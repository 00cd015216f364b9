using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals
{
	/// <summary>
	/// A conditional whose status and statements are fixed when it is created.
	/// </summary>
	public class CondOpaque : IConditional
	{
		/// <summary>
		/// Fields are readonly, so a CondOpaque never changes after construction.
		/// </summary>
		private readonly bool _negate;
		private readonly string _passStatement;
		private readonly string _resultStatement;

		/// <summary>
		/// Initializes a new instance of the <see cref="CondOpaque"/> class.
		/// </summary>
		/// <param name="passStatement">The pass statement.</param>
		/// <param name="resultStatement">The result statement.</param>
		/// <param name="negate">if set to <c>true</c> [negate].</param>
		public CondOpaque(string passStatement, string resultStatement, bool negate = false)
		{
			// Statements are stored as given, so null may be passed through unchecked.
			_passStatement = passStatement;
			_resultStatement = resultStatement;
			_negate = negate;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CondOpaque"/> class.
		/// </summary>
		public CondOpaque()
		{
		}

		/// <summary>
		/// Gets the pass description.
		/// </summary>
		/// <value>
		/// The pass description.
		/// </value>
		public string PassDescription
		{
			get { return _passStatement; }
		}

		/// <summary>
		/// Gets the list results.
		/// </summary>
		/// <value>
		/// The list results.
		/// </value>
		public List<string> ListResults
		{
			// A new single-item list is returned on each call, so callers altering it do not
			// affect this instance.
			get { return new List<string> {_resultStatement}; }
		}

		/// <summary>
		/// Gets a value indicating whether this <see cref="CondOpaque"/> is status.
		/// </summary>
		/// <value>
		///   <c>true</c> if status; otherwise, <c>false</c>.
		/// </value>
		public bool Status
		{
			// Status is fixed by negate alone: true unless negate was set; the parameterless
			// constructor therefore gives true with null statements.
			get { return !_negate; }
		}
	}
}
