/*
 * Console helpers: writing one line in a color, and prompting until the user types one of the
 * given keys.
 */
using System;

namespace lorrevia.com.Bridge.Common
{
    public class ConsoleCommon
    {
        public static void WriteLine(string inMessage, ConsoleColor inColor)
        {
            // The current color is saved and put back, so later output keeps the caller's color.
            ConsoleColor _Color = Console.ForegroundColor;
            Console.ForegroundColor = inColor;
            Console.WriteLine(inMessage);
            Console.ForegroundColor = _Color;
        }

        /// <summary>
        /// Shows the prompt and reads characters until one of the keys is given; returns its index,
        /// or -1 when the input ends first.
        /// </summary>
        public static int WriteReadKey_Index(string inPrompt, char[] inKeys, bool inIgnoreCase)
        {
            Console.Write(inPrompt + " ");
            while (true)
            {
                // Console.Read takes characters from buffered input, so typed keys arrive after
                // Enter. Characters that match no key, the line break among them, are skipped.
                // Characters after a match stay buffered for later reads.
                int _Read = Console.Read();
                if (_Read == -1)
                {
                    Console.WriteLine();
                    return -1;
                }
                for (int _i = 0; _i < inKeys.Length; _i++)
                {
                    // The exact match is tried first; with inIgnoreCase both sides are compared in
                    // upper case. When keys repeat, the first matching one gives the index.
                    if ((char)_Read == inKeys[_i] || (inIgnoreCase && char.ToUpperInvariant((char)_Read) == char.ToUpperInvariant(inKeys[_i])))
                    {
                        Console.WriteLine();
                        return _i;
                    }
                }
            }
        }
    }
}
