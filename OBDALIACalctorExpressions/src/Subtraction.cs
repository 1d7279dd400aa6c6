namespace OBDALIA.Calctor.Expressions
{
	/// <summary>
	/// Represents a node of a parse tree which is a subtraction binary operation (<c>-</c>).
	/// </summary>
	public class Subtraction : BinaryExpression
	{
		public Subtraction(Expression leftNode, Expression rightNode) : base(leftNode, rightNode)
		{
		}

		public override double? Evaluate(CalculationContext context)
		{
			var leftValue = LeftNode.Evaluate(context);
			if (!leftValue.HasValue) return null;

			var rightValue = RightNode.Evaluate(context);
			if (!rightValue.HasValue) return null;

			return leftValue.Value - rightValue.Value;
		}

		public override Precedence Precedence
		{
			get { return Precedence.Subtraction; }
		}

		protected override void WriteOperator(ICalctorWriter output)
		{
			output.WriteOperator("-");
		}
	}
}
