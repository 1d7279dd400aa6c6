namespace OBDALIA.Calctor.Expressions
{
	/// <summary>
	/// Represents a node of a parse tree which is an addition binary operation (<c>+</c>).
	/// </summary>
	public class Addition : BinaryExpression
	{
		public Addition(Expression leftNode, Expression rightNode) : base(leftNode, rightNode)
		{
		}

		public override double? Evaluate(CalculationContext context)
		{
			var leftValue = LeftNode.Evaluate(context);
			if (!leftValue.HasValue) return null;

			var rightValue = RightNode.Evaluate(context);
			if (!rightValue.HasValue) return null;

			return leftValue.Value + rightValue.Value;
		}

		public override Precedence Precedence
		{
			get { return Precedence.Addition; }
		}

		protected override void WriteOperator(ICalctorWriter output)
		{
			output.WriteOperator("+");
		}
	}
}
