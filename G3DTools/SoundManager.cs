/*
 * Plays built-in sound resources by integer code, mapping the code onto a private enum and a table
 * of SoundPlayer instances that Initialize builds and that Play reads.
 */
using System.Collections.Generic;
using System.Media;
using G3DTools.Properties;

namespace G3DTools
{
    public static class SoundManager
    {
        private enum SoundType
        {
            SokEnd,
            DataRec,
            TiltOver,
            Warning,
            RotEnd
        }

        private static Dictionary<SoundType, SoundPlayer> _players;

        public static void Initialize()
        {
            _players = new Dictionary<SoundType, SoundPlayer>
            {
                {SoundType.DataRec, new SoundPlayer(Resources.Snd_RecData)},
                {SoundType.TiltOver, new SoundPlayer(Resources.Snd_TiltOver)},
                {SoundType.Warning, new SoundPlayer(Resources.Snd_Beep)},
                {SoundType.RotEnd, new SoundPlayer(Resources.Snd_Rotate)}
            };
        }

        /// <summary>
        /// Codes with no player, such as SokEnd or any value outside the enum, are ignored. Any
        /// exception is swallowed, including the one from calling Play before Initialize, so the
        /// caller never sees a failure.
        /// </summary>
        public static void Play(int sound)
        {
            try
            {
                var type = (SoundType) sound;
                if (_players.ContainsKey(type))
                {
                    _players[type].Play();
                }
            }
            catch
            {
            }
        }
    }
}
