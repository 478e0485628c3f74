/*
 * Names JSON token kinds; Error is zero, so default(JsonToken) is Error.
 */
namespace RoadBed.Tools.Json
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
