namespace OBDALIA.Calctor.Expressions
{
	/// <summary>
	/// Represents the root of a parse tree which is an equation (<c>=</c>): an assignment when
	/// its left side is a <see cref="Variable"/>, otherwise a comparison.
	/// </summary>
	public class Equation : BinaryExpression
	{
		public Equation(Expression leftNode, Expression rightNode) : base(leftNode, rightNode)
		{
		}

		/// <summary>
		/// Assigns the right side's value to the variable on the left and returns it. A
		/// comparison has no numerical value, so it gives <see langword="null"/>.
		/// </summary>
		public override double? Evaluate(CalculationContext context)
		{
			var variable = LeftNode as Variable;
			if (variable == null) return null;

			var value = RightNode.Evaluate(context);
			context.Variables[variable.Name] = value;

			return value;
		}

		public override Precedence Precedence
		{
			get { return Precedence.Equation; }
		}

		protected override void WriteOperator(ICalctorWriter output)
		{
			output.WriteOperator("=");
		}
	}
}
