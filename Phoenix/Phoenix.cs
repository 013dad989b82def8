/*
 * Holds a label, a callback and its arguments for running later; TestEntry also starts an empty
 * report list to collect lines.
 */
using System.Collections.Generic;
using System.Windows.Forms;


namespace Phoenix
{
	public class TestEntry
	{
		public string Name = "";
		public TestFunctionCallBack Function;
		public object[] Arguments;
		public List <string> Report;

		public TestEntry (string name, TestFunctionCallBack function, params object[] arguments)
		{
			Name = name;
			Function = function;
			// Omitted arguments give an empty array, not null.
			Arguments = arguments;
			Report = new List <string> ();
		}
	}

	public class Test
	{
		public string Info = "";
		public CallBack Function;
		public object[] Arguments;

		public Test (string info, CallBack func, params object[] args)
		{
			Info = info;
			Function = func;
			Arguments = args;
		}
	}
}
