/*
 * Validates and decodes barcode text in two independent ways. One method checks a prefixed string
 * of interleaved letters and digits. It accepts two or five digits only when the letters equal a
 * table entry chosen from the digits, and returns the prefix plus the digits or an empty string.
 * The other decodes Code 128 one symbol pattern per call. The caller carries the result text,
 * weighted checksum, code set, position and last-switch value between calls in ref variables, from
 * a start pattern through to the stop pattern, which checks the modulo-103 check symbol.
 */
using System;
using System.Diagnostics;

public sealed class Code128Decoder
{
    /// <summary>
    /// Characters from index 1 are read in pairs, the first of each pair into letters and the
    /// second into digits. Any exception is traced and turned into an empty result, including one
    /// from a null input or from a non-digit where Convert needs a number.
    /// </summary>
    private static string DecodeEanOrUpc(string zxingResult)
    {
        try
        {
            if (zxingResult.StartsWith(StringLookup.abl(-1542637278)))
            {
                string digits = string.Empty;
                string letters = string.Empty;
                // The loop stops before the last index, so when the length is even the final
                // character is left unpaired and ignored. Example: a length-5 input gives letters
                // from indexes 1 and 3 and digits from 2 and 4.
                for (int i = 1; i < (zxingResult.Length - 1); i += 2)
                {
                    letters = letters + zxingResult[i].ToString();
                    digits = digits + zxingResult[i + 1].ToString();
                }
                // Only two or five pairs are accepted; any other count returns an empty string.
                switch (digits.Length)
                {
                    case 2:
                    {
                        string[] twoDigitTable = new string[] { StringLookup.abl(-1542635571), StringLookup.abl(-1542635578), StringLookup.abl(-1542635553), StringLookup.abl(-1542635568) };
                        // The two-digit value modulo 4 picks one of four entries. Example: digits
                        // "13" give 13 % 4 = 1, so the letters must equal the second entry.
                        if (letters != twoDigitTable[Convert.ToInt32(digits) % 4])
                        {
                            return string.Empty;
                        }
                        break;
                    }
                    case 5:
                    {
                        uint checksum = 0;
                        for (int j = 0; j < digits.Length; j++)
                        {
                            // Digits at even positions are weighted 3 and those at odd positions
                            // 9. Example: "12345" gives 1*3 + 2*9 + 3*3 + 4*9 + 5*3 = 81, and 81 %
                            // 10 = 1 selects the second of the ten entries.
                            checksum = checksum + (Convert.ToUInt32(digits.Substring(j, 1)) * ((j & 1) != 0 ? 9u : 3u));
                        }
                        string[] fiveDigitTable = new string[] { StringLookup.abl(-1542635735), StringLookup.abl(-1542635715), StringLookup.abl(-1542635727), StringLookup.abl(-1542635771), StringLookup.abl(-1542635751), StringLookup.abl(-1542635667), StringLookup.abl(-1542635679), StringLookup.abl(-1542635659), StringLookup.abl(-1542635703), StringLookup.abl(-1542635683) };
                        if (letters != fiveDigitTable[checksum % 10])
                        {
                            return string.Empty;
                        }
                        break;
                    }
                    default:
                        return string.Empty;
                }
                // On success the prefix tested above is put back in front of the digits; the
                // letters are dropped.
                return StringLookup.abl(-1542637278) + digits;
            }
        }
        catch (Exception exception)
        {
            Trace.Write(exception);
        }
        return string.Empty;
    }

    /// <summary>
    /// Each call consumes one symbol pattern and advances the running state held in the ref
    /// arguments. It returns the matched table index, or 106 when the stop pattern passes the
    /// check. It returns -2 when the check fails, and -1 for no match or a null or shorter-than-6
    /// symbol. Both -1 and -2 reset the state. lastSwitch holds the last symbol's value when that
    /// symbol switched the set, and 0 otherwise.
    /// </summary>
    private static int DecodeEanOrUpc128(string symbol, ref string upc_ean_result, ref uint strSum, ref char codeType, ref int checkpos, ref int lastSwitch)
    {
        // There are 107 patterns, indexed by symbol value from 0 to 106: values 103 to 105 are
        // start patterns, 99 to 101 switch the code set, and 106 is the stop. The search runs in
        // index order with StartsWith, so the first pattern that is a prefix of the symbol wins
        // and any trailing characters are ignored.
        string[] patterns = new string[] { 
            StringLookup.abl(-1542635695), StringLookup.abl(-1542635866), StringLookup.abl(-1542635845), StringLookup.abl(-1542635896), StringLookup.abl(-1542635875), StringLookup.abl(-1542635886), StringLookup.abl(-1542635801), StringLookup.abl(-1542635788), StringLookup.abl(-1542635831), StringLookup.abl(-1542635810), 
            StringLookup.abl(-1542635821), StringLookup.abl(-1542636000), StringLookup.abl(-1542635979), StringLookup.abl(-1542636022), StringLookup.abl(-1542636001), StringLookup.abl(-1542635924), StringLookup.abl(-1542635935), StringLookup.abl(-1542635914), StringLookup.abl(-1542635957), StringLookup.abl(-1542635944), 
            StringLookup.abl(-1542636115), StringLookup.abl(-1542636126), StringLookup.abl(-1542636105), StringLookup.abl(-1542636156), StringLookup.abl(-1542636135), StringLookup.abl(-1542636050), StringLookup.abl(-1542636061), StringLookup.abl(-1542636048), StringLookup.abl(-1542636091), StringLookup.abl(-1542636070), 
            StringLookup.abl(-1542636241), StringLookup.abl(-1542636228), StringLookup.abl(-1542636239), StringLookup.abl(-1542636282), StringLookup.abl(-1542636261), StringLookup.abl(-1542636184), StringLookup.abl(-1542636163), StringLookup.abl(-1542636174), StringLookup.abl(-1542636217), StringLookup.abl(-1542636204), 
            StringLookup.abl(-1542636375), StringLookup.abl(-1542636354), StringLookup.abl(-1542636365), StringLookup.abl(-1542636416), StringLookup.abl(-1542636395), StringLookup.abl(-1542636310), StringLookup.abl(-1542636289), StringLookup.abl(-1542636340), StringLookup.abl(-1542636351), StringLookup.abl(-1542636330), 
            StringLookup.abl(-1542636501), StringLookup.abl(-1542636488), StringLookup.abl(-1542636531), StringLookup.abl(-1542636542), StringLookup.abl(-1542636521), StringLookup.abl(-1542636444), StringLookup.abl(-1542636423), StringLookup.abl(-1542636466), StringLookup.abl(-1542636477), StringLookup.abl(-1542636464), 
            StringLookup.abl(-1542638683), StringLookup.abl(-1542638662), StringLookup.abl(-1542638705), StringLookup.abl(-1542638692), StringLookup.abl(-1542638703), StringLookup.abl(-1542638618), StringLookup.abl(-1542638597), StringLookup.abl(-1542638648), StringLookup.abl(-1542638627), StringLookup.abl(-1542638638), 
            StringLookup.abl(-1542638809), StringLookup.abl(-1542638796), StringLookup.abl(-1542638839), StringLookup.abl(-1542638818), StringLookup.abl(-1542638829), StringLookup.abl(-1542638752), StringLookup.abl(-1542638731), StringLookup.abl(-1542638774), StringLookup.abl(-1542638753), StringLookup.abl(-1542638932), 
            StringLookup.abl(-1542638943), StringLookup.abl(-1542638922), StringLookup.abl(-1542638965), StringLookup.abl(-1542638952), StringLookup.abl(-1542638867), StringLookup.abl(-1542638878), StringLookup.abl(-1542638857), StringLookup.abl(-1542638908), StringLookup.abl(-1542638887), StringLookup.abl(-1542639058), 
            StringLookup.abl(-1542639069), StringLookup.abl(-1542639056), StringLookup.abl(-1542639099), StringLookup.abl(-1542639078), StringLookup.abl(-1542638993), StringLookup.abl(-1542638980), StringLookup.abl(-1542638991), StringLookup.abl(-1542639034), StringLookup.abl(-1542639013), StringLookup.abl(-1542639192), 
            StringLookup.abl(-1542639171), StringLookup.abl(-1542639182), StringLookup.abl(-1542639225), StringLookup.abl(-1542639212), StringLookup.abl(-1542639127), StringLookup.abl(-1542639106), StringLookup.abl(-1542639117)
         };
        if ((symbol != null) && (symbol.Length >= 6))
        {
            for (int i = 0; i < patterns.Length; i++)
            {
                if (!symbol.StartsWith(patterns[i]))
                {
                    continue;
                }
                if (i == 106)
                {
                    try
                    {
                        int length = upc_ean_result.Length;
                        // At least two characters are needed so the check can be taken off the end
                        // while data remains. When the check came from a switch symbol, one
                        // character is enough. Otherwise the check fails.
                        if (length > 1 || (lastSwitch > 0 && length > 0))
                        {
                            char checkChar;
                            if (lastSwitch > 0)
                            {
                                // A check symbol whose value switches the set added no data, so it
                                // is taken from lastSwitch.
                                checkChar = (char) (lastSwitch + 32);
                            }
                            else if (codeType == 'C')
                            {
                                // Example: text "123405" gives check value 5, so checkChar is
                                // (char)37 and the text becomes "1234".
                                checkChar = (char) (Convert.ToInt32(upc_ean_result.Substring(length - 2)) + 32);
                                upc_ean_result = upc_ean_result.Substring(0, length - 2);
                            }
                            else
                            {
                                // In sets A and B each value was stored as value + 32, so the last
                                // character is the check symbol itself.
                                checkChar = upc_ean_result[length - 1];
                                upc_ean_result = upc_ean_result.Substring(0, length - 1);
                            }
                            // The check symbol was summed like data at weight checkpos, so its
                            // share is removed before the comparison. Example: start B (104), data
                            // value 17 at weight 1 and check value 18 at weight 2 give strSum 104
                            // + 17 + 36 = 157. Removing 36 leaves 121, and 121 % 103 = 18.
                            // checkChar 50 equals 18 + 32, so 106 is returned.
                            uint checkShare = (uint) ((checkChar - ' ') * checkpos);
                            // The comparison keeps the unsigned subtraction from wrapping; when
                            // strSum is not larger, the check fails.
                            if (strSum > checkShare)
                            {
                                strSum = (strSum - checkShare) % 103;
                                if (checkChar == strSum + 32)
                                {
                                    // On success the text holds only the data, with the check
                                    // removed, and strSum holds the computed check value; no state
                                    // is reset.
                                    return 106;
                                }
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        Trace.Write(exception);
                    }
                    // Reached on a failed check or on any exception in the block above, such as
                    // non-digit text in set C; codeType is left as it was.
                    upc_ean_result = string.Empty;
                    strSum = 0;
                    checkpos = 0;
                    lastSwitch = 0;
                    return -2;
                }
                // Start values 103, 104 and 105 select sets A, B and C. strSum is seeded with the
                // start value, which carries weight 1 in the checksum. checkpos and lastSwitch are
                // not changed here.
                if (i >= 103)
                {
                    upc_ean_result = string.Empty;
                    strSum = (uint) i;
                    codeType = (char) ('A' + i - 103);
                }
                else if (strSum > 0)
                {
                    // Data symbols count only after a start has made strSum nonzero; before that,
                    // a match is returned without touching the state.
                    bool switched = false;
                    char newCodeType = codeType;
                    switch (i)
                    {
                        case 99:
                            newCodeType = 'C';
                            break;

                        case 100:
                            newCodeType = 'B';
                            break;

                        case 101:
                            newCodeType = 'A';
                            break;
                    }
                    // Only values 99, 100 and 101 can change the set, and only when the target
                    // differs from the current set; a value naming its own set falls through as
                    // data.
                    if (codeType != newCodeType)
                    {
                        codeType = newCodeType;
                        switched = true;
                    }
                    lastSwitch = switched ? i : 0;
                    if (!switched)
                    {
                        if (codeType == 'C')
                        {
                            // In set C each value is written with the lookup format string; the
                            // stop branch reads the last two characters back as the check value.
                            upc_ean_result = upc_ean_result + i.ToString(StringLookup.abl(-1542639168));
                        }
                        else
                        {
                            // The stop branch subtracts ' ' to recover the value from this
                            // character.
                            upc_ean_result = upc_ean_result + ((char) (i + 32));
                        }
                    }
                    // The position rises before the sum, so the first data symbol gets weight 1.
                    // Switch symbols are weighted too, even though they add no text.
                    checkpos++;
                    strSum += (uint) (i * checkpos);
                }
                // Start, data and switch symbols all return their table index.
                return i;
            }
        }
        // Reached for a null or short symbol, or for one that matches no pattern.
        upc_ean_result = string.Empty;
        strSum = 0;
        checkpos = 0;
        lastSwitch = 0;
        return -1;
    }
}
