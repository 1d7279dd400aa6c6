namespace OBDALIA.Calctor.Expressions
{
	/// <summary>
	/// How tightly a node binds, loosest first, following the grammar in Parser.cs. Operators of
	/// the same grammar rule share one level.
	/// </summary>
	public enum Precedence
	{
		Equation = 0,
		Addition = 1,
		Subtraction = 1,
		Multiplication = 2,
		Division = 2,
		Power = 3,
		Negation = 4,
		Percentage = 5,
		Function = 6,
		Variable = 6,
		Constant = 6
	}
}
