namespace OBDALIA.Calctor.Expressions
{
	/// <summary>
	/// Represents a node of a parse tree which is a binary operation.
	/// </summary>
	public abstract class BinaryExpression : Expression
	{
		private readonly Expression fLeftNode;
		private readonly Expression fRightNode;

		protected BinaryExpression(Expression leftNode, Expression rightNode)
		{
			fLeftNode = leftNode;
			fRightNode = rightNode;
		}

		public Expression LeftNode
		{
			get { return fLeftNode; }
		}

		public Expression RightNode
		{
			get { return fRightNode; }
		}

		protected abstract void WriteOperator(ICalctorWriter output);

		public override void WriteTo(ICalctorWriter output)
		{
			// The operators fold to the left, so a right-hand child of the same level needs
			// brackets too: 1 - (2 + 3).
			WriteChild(output, LeftNode, LeftNode.Precedence < Precedence);
			WriteOperator(output);
			WriteChild(output, RightNode, RightNode.Precedence <= Precedence);
		}
	}
}
