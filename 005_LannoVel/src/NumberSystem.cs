/*
 * Converts between non-negative longs and positional strings whose digits are the symbols of
 * Characters, each symbol's index being its digit value and Length the base.
 */
using System;
using System.Collections.Generic;

public class NumberSystem
{
    public string Characters { get; set; }

    public int Length
    {
        get
        {
            return Characters == null ? 0 : Characters.Length;
        }
    }

    public NumberSystem()
    {
        Characters = $"";
    }

    public NumberSystem(string characters)
    {
        Characters = characters;
    }

    public string ToString(long number)
    {
        List<string> characters = new List<string>();

        long numberToConvert = number;

        // Zero or negative input skips the loop and returns an empty string; digits come least
        // significant first, so base 16 "0123456789ABCDEF" turns 255 into F, then F, giving "FF".
        while (numberToConvert > 0)
        {
            long remainder = numberToConvert % Length;
            numberToConvert = Math.Abs(numberToConvert / Length);

            String lookup = Characters[Convert.ToInt32(remainder)].ToString();

            characters.Insert(0, lookup);
        }

        return String.Join("", characters.ToArray());
    }


    public long FromString(string str)
    {
        long result = 0;
        int x = 0;

        char[] arr = str.ToCharArray();
        Array.Reverse(arr);
        string reversed = new string(arr);

        // Symbols not in Characters are skipped without advancing the place x; a duplicated symbol
        // counts as its first index, so "FF" in base 16 gives 15 + 15*16 = 255.
        for (int i = 0; i < reversed.Length; i++)
        {
            char item = reversed[i];

            if (Characters.Contains(item.ToString()))
            {
                result += Characters.IndexOf(item) * (long)Math.Pow(Length, x);
                x++;
            }
        }
        return result;
    }
}
