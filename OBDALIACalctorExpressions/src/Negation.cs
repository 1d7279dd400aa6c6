namespace OBDALIA.Calctor.Expressions
{
	/// <summary>
	/// Represents a node of a parse tree which is a unary, prefix negation operation.
	/// </summary>
	public class Negation : UnaryExpression
	{
		public Negation(Expression innerNode) : base(innerNode)
		{
		}

		public override double? Evaluate(CalculationContext context)
		{
		    var value = InnerNode.Evaluate(context);
			// A null operand propagates as an unknown result.
			if (value.HasValue) return -(value.Value);

		    return null;
		}

		public override Precedence Precedence
		{
			get { return Precedence.Negation; }
		}

		protected override string Prefix
		{
			get { return "-"; }
		}
	}
}
