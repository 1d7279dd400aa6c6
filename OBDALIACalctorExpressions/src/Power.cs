namespace OBDALIA.Calctor.Expressions
{
	/// <summary>
	/// Represents a node of a parse tree which is a power binary operation (<c>^</c>, <c>²</c> and <c>³</c>).
	/// </summary>
	public class Power : BinaryExpression
	{
		public Power(Expression leftNode, Expression rightNode) : base(leftNode, rightNode)
		{
		}

		public override double? Evaluate(CalculationContext context)
		{
			var leftValue = LeftNode.Evaluate(context);
			if (!leftValue.HasValue) return null;

			var rightValue = RightNode.Evaluate(context);
			if (!rightValue.HasValue) return null;

			return System.Math.Pow(leftValue.Value, rightValue.Value);
		}

		public override Precedence Precedence
		{
			get { return Precedence.Power; }
		}

		protected override void WriteOperator(ICalctorWriter output)
		{
			output.WriteOperator("^");
		}
	}
}
