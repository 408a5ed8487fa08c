using System.IO;

namespace G3DTools.Properties
{
    /// <summary>
    /// The tool's embedded sounds (Properties/Sounds/*.wav). The WAV files are short silent
    /// placeholders for the original sounds.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// データ受信音
        /// </summary>
        internal static Stream Snd_RecData => GetSound(nameof(Snd_RecData));

        /// <summary>
        /// 過傾斜音
        /// </summary>
        internal static Stream Snd_TiltOver => GetSound(nameof(Snd_TiltOver));

        /// <summary>
        /// 警告音
        /// </summary>
        internal static Stream Snd_Beep => GetSound(nameof(Snd_Beep));

        /// <summary>
        /// 回転終了音
        /// </summary>
        internal static Stream Snd_Rotate => GetSound(nameof(Snd_Rotate));

        private static Stream GetSound(string name)
        {
            return typeof(Resources).Assembly.GetManifestResourceStream("G3DTools.Properties." + name + ".wav");
        }
    }
}
