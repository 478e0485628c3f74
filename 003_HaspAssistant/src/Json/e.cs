/// <summary>
/// The kinds of value a JsonArray holds (the obfuscated name is the one JsonArray uses).
/// </summary>
class e
{
    public enum ValueKind
    {
        Boolean,
        Byte,
        Char,
        Short,
        Int,
        Long,
        Float,
        Double,
        String,
        Object,
        Array
    }
}
