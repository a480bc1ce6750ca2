/*
 * Splits text into lines that fit a pixel width. It grows a candidate line one character at a time
 * and measures it with the given Graphics and Font. On overflow it cuts after the last space in
 * the candidate, or just before the overflowing character when there is no space, then restarts
 * from the cut point.
 */
namespace KCollect.Library.Helper
{
    using System.Drawing;
    using System.Collections.Generic;

    public class Helper
    {
        public static List<string> GetWordwrapped(string original, Graphics graphics, Font font, double width)
        {
            List<string> wrappedLines = new List<string>();

            string actual = string.Empty;

            for (int i = 0; i < original.Length; i++)
            {
                char c = original[i];
                actual = actual + c;
                
                // now measure the length
                SizeF charSize = graphics.MeasureString(actual, font);
                // Example: "hello world" overflowing at the "r" walks back to the space, cuts
                // "hello " with its trailing space kept, and resumes at "w".
                if (charSize.Width > width)
                {
                    int remove = 0;
                    int start = i;
                    while (c != ' ' && remove < actual.Length - 1)
                    {
                        remove++;
                        i--;
                        c = original[i];
                    }

                    // no space on this line: break before the overflowing character
                    if (c != ' ')
                    {
                        // A single character wider than the width is kept alone on its line
                        // (remove 0), so the scan still moves forward instead of retrying the same
                        // character.
                        remove = actual.Length > 1 ? 1 : 0;
                        i = start - remove;
                    }

                    // ok we can make the cut
                    string wrappedLine = actual.Substring(0, actual.Length - remove);
                    wrappedLines.Add(wrappedLine);
                    actual = string.Empty;
                }
            }

            // add tail if any
            if (actual != string.Empty)
            {
                wrappedLines.Add(actual);
            }

            // return result
            return wrappedLines;
        }
    }
}
