/*
 * Internal parser symbols numbered upward from 65536, which places them above every char value, 0
 * to 65535.
 */
namespace LitJson
{
    internal enum ParserToken
    {
        None = 65536,
        Number,
        True,
        False,
        Null,
        CharSeq,
        Char,
        Text,
        Object,
        ObjectPrime,
        Pair,
        PairRest,
        Array,
        ArrayPrime,
        Value,
        ValueRest,
        String,
        End,
        Epsilon
    }
}
