using System;
using System.Media;

namespace NorveNex.Base
{
    public enum DefaultSounds
    {
        OutgoingMessage,
        MessageSent
    }

    /// <summary>
    /// Plays the program's own notification sounds.
    /// </summary>
    public static class XmppSounds
    {
        public static void PlaySound(DefaultSounds sound)
        {
            try
            {
                new SoundPlayer(XmppImages.Resources.GetStream(sound.ToString())).Play();
            }
            catch (Exception)
            {
            }
        }
    }
}
