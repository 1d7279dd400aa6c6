namespace OBDALIA.Calctor.Expressions
{
	/// <summary>
	/// Represents a node of a parse tree.
	/// </summary>
	public abstract class Expression
	{
		/// <summary>
		/// Returns the value of the node, or <see langword="null"/> when it is unknown.
		/// </summary>
		public abstract double? Evaluate(CalculationContext context);

		public abstract Precedence Precedence { get; }

		public abstract void WriteTo(ICalctorWriter output);

		/// <summary>
		/// Writes a child node, in brackets when <paramref name="bracket"/> says that re-parsing the
		/// text needs them.
		/// </summary>
		protected static void WriteChild(ICalctorWriter output, Expression child, bool bracket)
		{
			if (bracket) output.OpenBracket();
			child.WriteTo(output);
			if (bracket) output.CloseBracket();
		}
	}
}
