/*
 * Lists the kinds of value a JSON node can hold.
 */
namespace System.Json
{
	public enum JsonType
	{
		String,
		Number,
		Object,
		Array,
		Boolean
	}
}
