/*
 * Plays either the system beep or a WAV file loaded from a path.
 */
using System.Media;
using System.Windows.Forms;


namespace Comp
{
    public static class ClassSound
    {

        public static void PlayBeep()
        {
            SystemSounds.Beep.Play();
        }

        public static void PlayWav(string FileName)
        {
            SoundPlayer sndPlayer = new SoundPlayer();
            sndPlayer.SoundLocation = FileName;
            // Load finishes reading the file before Play starts playback.
            sndPlayer.Load();
            sndPlayer.Play();
        }
    }
}
