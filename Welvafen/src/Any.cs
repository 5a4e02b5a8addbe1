using System.Linq;

namespace Welvafen.Logging
{
	/// <summary>
	/// Details of a log entry: any object, written as its public properties' Name=Value pairs.
	/// </summary>
	public class Any
	{
		readonly object _Value;

		public Any(object value)
		{
			_Value = value;
		}

		public override string ToString()
		{
			return string.Join(", ", _Value.GetType().GetProperties().Select(p => p.Name + "=" + p.GetValue(_Value)));
		}
	}
}
