namespace OBDALIA.Calctor.Expressions
{
    using System;

    /// <summary>
    /// Represents a node of a parse tree similar to <see cref="ConstantExpression"/>, but for variables which is a value with a name that can actually changes at runtime.
    /// </summary>
    public class Variable : Expression
	{
		private string fName;

		/// <summary>
        /// Initializes a new instance of the <see cref="Variable" /> class.
        /// </summary>
		/// <exception cref="System.ArgumentNullException">If <paramref name="name"/> is <see langword="null"/>.</exception>
		/// <exception cref="System.ArgumentException">If <paramref name="name"/> is an empty string.</exception>
		public Variable(string name) 
		{
			if (name == null) throw new ArgumentNullException("name");
			if (name.Length == 0) throw new ArgumentException("The name argument can not be an empty string.", "name");

			fName = name;
		}

		public string Name 
		{ 
			get { return fName; }
		}

		/// <summary>
		/// Reads the value at evaluation time, so the same tree can give different results as the
		/// variable table changes.
		/// </summary>
		public override double? Evaluate(CalculationContext context)
		{
			double? value;
			// A name missing from the variable table and a name stored with a null value both
			// evaluate to null, so callers cannot tell the two apart.
			if (context.Variables.TryGetValue(fName, out value)) return value;

			return null;
		}

		public override Precedence Precedence
		{
			get { return Precedence.Variable; }
		}

		public override void WriteTo(ICalctorWriter output)
		{
			output.WriteName(Name);
		}
	}
}
