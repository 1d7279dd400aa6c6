namespace OBDALIA.Calctor.Expressions
{
	/// <summary>
	/// Represents a node of a parse tree which is a division binary operation (<c>/</c>).
	/// </summary>
	public class Division : BinaryExpression
	{
		public Division(Expression leftNode, Expression rightNode) : base(leftNode, rightNode)
		{
		}

		public override double? Evaluate(CalculationContext context)
		{
		    var leftValue = LeftNode.Evaluate(context);
            if (!leftValue.HasValue) return null;

            var rightValue = RightNode.Evaluate(context);
            if (!rightValue.HasValue) return null;

		    // Division by zero follows IEEE double rules and gives infinity or NaN, not an
		    // exception.
		    return leftValue.Value / rightValue.Value;
		}

		public override Precedence Precedence
		{
			get { return Precedence.Division; }
		}

		protected override void WriteOperator(ICalctorWriter output)
		{
			output.WriteOperator("/");
		}
	}
}
