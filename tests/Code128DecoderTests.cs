/*
 * Calls the non-public static DecodeEanOrUpc128 through reflection one symbol at a time. One
 * argument array is reused, so the state the method writes back carries over to the next call; the
 * test then checks the last return value and the decoded text.
 */
using System.Reflection;
using Xunit;

public class Code128DecoderTests
{
    [Fact]
    public void A_check_symbol_that_switches_the_set_still_ends_a_valid_barcode()
    {
        // Start B, "B" (34), "@" (32), check 99 (Code C), stop: (104 + 34 + 64) % 103 = 99.
        int[] ids = { -1542639127, -1542636261, -1542636239, -1542639192, -1542639117 };
        MethodInfo decode = typeof(Code128Decoder).GetMethod("DecodeEanOrUpc128", BindingFlags.Static | BindingFlags.NonPublic);
        // Invoke writes by-reference results back into this array, which is how state[1]
        // accumulates the text.
        object[] state = { null, string.Empty, 0u, 'B', 0, 0 };
        int last = -1;
        foreach (int id in ids)
        {
            state[0] = StringLookup.abl(id);
            last = (int)decode.Invoke(null, state);
        }
        Assert.Equal(106, last);
        Assert.Equal("B@", state[1]);
    }
}
