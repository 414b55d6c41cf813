/*
 * Two TextMeshPro input validators accept only the digits 0 to 9 and reject any other character by
 * returning the null character. The digit validator appends each digit and advances the caret by
 * one. The phone validator builds a "(123) 456-7890" style mask, adding the brackets, space and
 * hyphen as the digits arrive.
 */
using UnityEngine;

namespace TMPro
{
    [System.Serializable]
    public class TMP_DigitValidator : TMP_InputValidator
    {
        // Custom text input validation function
        public override char Validate(ref string text, ref int pos, char ch)
        {
            if (ch >= '0' && ch <= '9')
            {
                text += ch;
                pos += 1;
                return ch;
            }

            return (char)0;
        }
    }

    [System.Serializable]
    public class TMP_PhoneNumberValidator : TMP_InputValidator
    {
        // Custom text input validation function
        public override char Validate(ref string text, ref int pos, char ch)
        {
            Debug.Log("Trying to validate...");

            int length = text.Length;

            // This is checked before the loop, so a non-digit leaves text and pos unchanged.
            if (ch < '0' || ch > '9') return (char)0;

            // Only the pass where i equals the current length appends anything, but every pass
            // overwrites pos, so the last pass sets the caret. Example: text "(12" (length 3) with
            // '3' gives "(123) " and pos 6.
            for (int i = 0; i < length + 1; i++)
            {

                switch (i)
                {
                    case 0:
                        if (i == length) text = "(" + ch;
                        pos = 2;
                        break;
                    case 1:
                        if (i == length) text += ch;
                        pos = 2;
                        break;
                    case 2:
                        if (i == length) text += ch;
                        pos = 3;
                        break;
                    case 3:
                        if (i == length) text += ch + ") ";
                        pos = 6;
                        break;
                    case 4:
                        // Cases 4, 5 and 9 add a separator the text lacks at that length; for
                        // example, "(123" with '4' becomes "(123) 4".
                        if (i == length) text += ") " + ch;
                        pos = 7;
                        break;
                    case 5:
                        if (i == length) text += " " + ch;
                        pos = 7;
                        break;
                    case 6:
                        if (i == length) text += ch;
                        pos = 7;
                        break;
                    case 7:
                        if (i == length) text += ch;
                        pos = 8;
                        break;
                    case 8:
                        if (i == length) text += ch + "-";
                        pos = 10;
                        break;
                    case 9:
                        if (i == length) text += "-" + ch;
                        pos = 11;
                        break;
                    case 10:
                        if (i == length) text += ch;
                        pos = 11;
                        break;
                    case 11:
                        if (i == length) text += ch;
                        pos = 12;
                        break;
                    case 12:
                        if (i == length) text += ch;
                        pos = 13;
                        break;
                    case 13:
                        if (i == length) text += ch;
                        pos = 14;
                        break;
                    // From length 14 on, no case appends, so the text stays unchanged, pos stays
                    // at 14 from case 13, and ch is still returned.
                    default:
                        break;

                }
            }

            return ch;
        }
    }
}
