namespace OBDALIA.Calctor.Expressions
{
	/// <summary>
	/// Represents a node of a parse tree which is a multiplication binary operation (<c>*</c>).
	/// </summary>
	public class Multiplication : BinaryExpression
	{
		public Multiplication(Expression leftNode, Expression rightNode) : base(leftNode, rightNode)
		{
		}

		public override double? Evaluate(CalculationContext context)
		{
		    var leftValue = LeftNode.Evaluate(context);
            // Returns before evaluating the right side when the left is unknown, so the right side
            // is evaluated only if needed.
            if (!leftValue.HasValue) return null;

            var rightValue = RightNode.Evaluate(context);
            if (!rightValue.HasValue) return null;

		    // Follows IEEE double rules, so overflow yields infinity rather than an exception.
		    return leftValue.Value * rightValue.Value;
		}

		public override Precedence Precedence
		{
			get { return Precedence.Multiplication; }
		}

		protected override void WriteOperator(ICalctorWriter output)
		{
			output.WriteOperator("*");
		}
	}
}
