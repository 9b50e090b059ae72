// Replacement of the library's TextWindow: the console (terminal) the program was started from.
// Nothing here throws when input or output is redirected.
using System;
using System.Globalization;

namespace Microsoft.SmallBasic.Library
{
    public static class TextWindow
    {
        /// <summary>
        /// True once the text window is used, false again after Hide.
        /// </summary>
        static bool visible;

        public static Primitive Title
        {
            set
            {
                if (!Console.IsOutputRedirected)
                {
                    Console.Title = value.ToString();
                }
            }
        }

        public static void WriteLine(Primitive data)
        {
            visible = true;
            Console.WriteLine(data.ToString());
        }

        /// <summary>
        /// Reads one line; the end of the input reads as an empty line.
        /// </summary>
        public static Primitive Read()
        {
            visible = true;
            return Console.ReadLine() ?? "";
        }

        /// <summary>
        /// Reads lines until one holds a number; the end of the input reads as 0.
        /// </summary>
        public static Primitive ReadNumber()
        {
            visible = true;
            while (true)
            {
                var line = Console.ReadLine();
                if (line == null)
                {
                    return 0;
                }
                if (double.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
                {
                    return number;
                }
            }
        }

        public static void Clear()
        {
            if (!Console.IsOutputRedirected)
            {
                Console.Clear();
            }
        }

        public static void Hide()
        {
            visible = false;
        }

        public static void PauseIfVisible()
        {
            if (visible)
            {
                Read();
            }
        }
    }
}
