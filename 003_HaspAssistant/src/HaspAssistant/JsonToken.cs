/*
 * Enumerates JSON token kinds; Error, being first, is the default value.
 */
namespace HaspAssistant
{
	public enum JsonToken
	{
		Error,
		String,
		Integer,
		Double,
		Boolean,
		Null,
		ObjectBegin,
		ObjectEnd,
		ArrayBegin,
		ArrayEnd
	}
}
