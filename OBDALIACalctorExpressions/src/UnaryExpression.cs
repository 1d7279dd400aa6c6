namespace OBDALIA.Calctor.Expressions
{
	/// <summary>
	/// Represents a node of a parse tree which is a unary operation, written with a prefix, a
	/// suffix or both.
	/// </summary>
	public abstract class UnaryExpression : Expression
	{
		private readonly Expression fInnerNode;

		protected UnaryExpression(Expression innerNode)
		{
			fInnerNode = innerNode;
		}

		public Expression InnerNode
		{
			get { return fInnerNode; }
		}

		protected virtual string Prefix
		{
			get { return null; }
		}

		protected virtual string Suffix
		{
			get { return null; }
		}

		public override void WriteTo(ICalctorWriter output)
		{
			if (Prefix != null) output.WritePrefixOperator(Prefix);
			// The grammar takes one sign and one '%' only, so an inner node of the same level
			// needs brackets too: -(-2).
			WriteChild(output, InnerNode, InnerNode.Precedence <= Precedence);
			if (Suffix != null) output.WriteSuffixOperator(Suffix);
		}
	}
}
