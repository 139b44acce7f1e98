/*
 * Holds one text item identified by id, with font and color codes, save and flicker codes, and the
 * text to show; values come from defaults or are copied from constructor arguments.
 */
namespace CalleVik
{
    public class sscjParm
    {
        #region Variable and Construction
        public int id;
        public int fontType;
        public int fontSize;
        public int fontColor;
        public int suffixColor;
        public int save;
        public int flicker;
        public string textContent;

        /// <summary>
        /// Defaults give id 1, all font and color codes 1, save and flicker 0, and a fixed
        /// placeholder string as text.
        /// </summary>
        public sscjParm()
        {
            this.id = 1;
            this.fontType = 1;
            this.fontSize = 1;
            this.fontColor = 1;
            this.suffixColor = 1;
            this.save = 0;
            this.flicker = 0;
            this.textContent = "此处修改显示内容";
        }

        public sscjParm(int id, int fontType, int fontSize, int fontColor, int suffixColor, int save, int flicker, string textContent)
        {
            this.id = id;
            this.fontType = fontType;
            this.fontSize = fontSize;
            this.fontColor = fontColor;
            this.suffixColor = suffixColor;
            this.save = save;
            this.flicker = flicker;
            this.textContent = textContent;
        }
        #endregion
    }
}
