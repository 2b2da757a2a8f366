/*
 * Reads a key from the console and reports whether it is accepted. CheckKey strips an optional
 * "fenvilin{" prefix and any trailing braces. It then reads each character as a lowercase hex
 * digit that encodes two 2-bit moves, walking a cursor through a fixed character grid that starts
 * at row 1, column 1. Reaching the X cell accepts the key. Hitting a wall or a visited cell,
 * leaving the grid, or running out of input rejects it.
 */
using System;

namespace Fenvilin
{
    class Din0
    {
        public static void Main()
        {

            Console.Title = "fenvilin";
            Console.ForegroundColor = ConsoleColor.Green;
            Console.Write("Input your key > ");

            string RawKey = Console.ReadLine();

            if (CheckKey(RawKey))
            {
                Console.WriteLine("恭喜你回答正确，请注意：flag格式：fenvilin{xxxxxxxxxxxxxxxxxxxxxxxxxx}");
            }

            else
            {
                Console.WriteLine("Oops! please try again!");
            }

            Console.ReadKey();

        }
        public static bool CheckKey(string RawKey)
        {
            if (RawKey.StartsWith("fenvilin{"))
            {
                RawKey = RawKey.Substring(9);
                // TrimEnd removes every trailing '}', not just one.
                RawKey = RawKey.TrimEnd('}');
            }
            char[][] maze = {
                "*******************".ToCharArray(),
                "*C...*...*...*....*".ToCharArray(),
                "****.***.*.*.*.**.*".ToCharArray(),
                "*....*.....*...*..*".ToCharArray(),
                "*.**.*.*******.*.**".ToCharArray(),
                "**.*.*.......*.*..*".ToCharArray(),
                "*....*******.*.**.*".ToCharArray(),
                "*..*.*...*...***..*".ToCharArray(),
                "*.*....*...*..*...X".ToCharArray(),
                "*******************".ToCharArray(),
            };

            int indexY = 1;
            int indexX = 1;

            foreach (char c in RawKey)
            {
                // Uppercase hex digits are rejected, so only 0-9 and a-f can pass.
                if (char.IsUpper(c))
                {
                    return false;
                }

                int num;
                try
                {
                    // A non-hex character such as '_' makes Parse throw, which rejects the key.
                    num = int.Parse($"{c}", System.Globalization.NumberStyles.HexNumber);
                }
                catch (Exception)
                {
                    return false;
                }

                // The high two bits move first: 'b' is 11, giving move 2 (right) then 3 (left).
                int[] moves = new int[] { num >> 2, num & 3 };
                foreach (int move in moves)
                {
                    switch (move)
                    {
                        case 0: indexY++; break;
                        case 1: indexY--; break;
                        case 2: indexX++; break;
                        case 3: indexX--; break;
                    }
                    try
                    {
                        switch (maze[indexY][indexX])
                        {
                            case '.':
                                // Marking visited cells as 'C' blocks revisits, so a step back
                                // such as the 'b' example fails.
                                maze[indexY][indexX] = 'C'; break;
                            case 'X':
                                return true;
                            case '*': case 'C':
                                return false;
                        }
                    }
                    catch (Exception)
                    {
                        // An index outside the grid throws and counts as failure.
                        return false;
                    }
                }

            }
            // Input that ends without reaching X fails, an empty key included.
            return false;
        }
    }
}
