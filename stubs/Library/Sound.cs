// Stand-in for the library's Sound: a sound device is not rebuilt here. PlayChime rings the
// terminal's bell instead of playing a chime.
using System;

namespace Microsoft.SmallBasic.Library
{
    public static class Sound
    {
        public static void PlayChime()
        {
            if (!Console.IsOutputRedirected)
            {
                Console.Write('\a');
            }
        }
    }
}
