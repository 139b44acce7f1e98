/*
 * Holds one text string for a voice item, defaulting to a fixed placeholder string when no text is
 * given.
 */
namespace CalleVik
{
    public class voiceParm
    {
        #region Variable and Construction
        public string voiceText;

        public voiceParm()
        {
            this.voiceText = "此处修改语音播报内容";
        }

        public voiceParm(string voiceText)
        {
            this.voiceText = voiceText;
        }
        #endregion
    }
}
