namespace OBDALIA.Calctor.Expressions
{
	/// <summary>
	/// Represents a node of a parse tree which is a numerical value.
	/// </summary>
	/// <remarks>
	/// A <c>ConstantExpression</c> instance stores the numerical value itself into the <c>Value</c> property. 
	/// </remarks>
    public class ConstantExpression : Expression
	{
		private readonly string fName;
		private readonly double? fValue;

		public ConstantExpression(double? value)
		{
			fValue = value;
		}

		public ConstantExpression(string name, double? value)
		{
			fName = name;
			fValue = value;
		}

		public string Name 
		{ 
			get { return fName; }
		}

		public double? Value
		{
			get { return fValue; }
		}

	    /// <summary>
	    /// Shared instance for the '?' literal, whose value is always unknown.
	    /// </summary>
	    public readonly static ConstantExpression Null = new ConstantExpression(null);

		public override double? Evaluate(CalculationContext context)
		{
			return fValue;
		}

		public override Precedence Precedence
		{
			get { return Precedence.Constant; }
		}

		public override void WriteTo(ICalctorWriter output)
		{
		    // A named constant prints its name, and an anonymous one prints its number, or '?'
		    // when null.
		    if (string.IsNullOrEmpty(Name)) output.WriteValue(Value);
			else output.WriteName(Name);
		}
	}
}
