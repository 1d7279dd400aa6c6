namespace OBDALIA.Calctor.Expressions
{
	/// <summary>
	/// Represents a node of a parse tree which is a unary, suffix percentage operation: <c>50%</c>
	/// is 0.5.
	/// </summary>
	public class Percentage : UnaryExpression
	{
		public Percentage(Expression innerNode) : base(innerNode)
		{
		}

		public override double? Evaluate(CalculationContext context)
		{
			var value = InnerNode.Evaluate(context);
			if (value.HasValue) return value.Value / 100;

			return null;
		}

		public override Precedence Precedence
		{
			get { return Precedence.Percentage; }
		}

		protected override string Suffix
		{
			get { return "%"; }
		}
	}
}
