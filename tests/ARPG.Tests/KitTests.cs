using System.Collections.Generic;
using Xunit;

public class KitTests
{
	[Fact]
	public void ProcedureRunsItsStepsInOrder()
	{
		var order = new List<string>();
		var proc = new Procedure(() => order.Add("first"));
		proc.Execute();
		proc.Func = () => order.Add("second");
		Assert.Equal(new[] { "first" }, order);
		proc.Execute();
		proc.FuncExec = () => order.Add("third");
		Assert.Equal(new[] { "first", "second", "third" }, order);
	}
}
