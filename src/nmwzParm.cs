/*
 * Holds the display settings for one text item: area size, font and color codes, timing, several
 * mode codes and the text itself. Both constructors set every field, the parameterless one from
 * defaults and the other from its arguments.
 */
namespace CalleVik
{
    public class nmwzParm
    {
        #region Variable and Construction
        public int uid;
        public int ledColor;
        public int width;
        public int height;
        public int fontType;
        public int fontSize;
        public int fontColor;
        public int stopTime;
        public int moveSpeed;
        public int saveMode;
        public int fontRevolve;
        public int displayMode;
        public int updateMode;
        public string textContent;

        /// <summary>
        /// Defaults describe a 64 by 32 area with uid 1, color and font codes 1, fontRevolve 0,
        /// displayMode 9 and a fixed placeholder string as text.
        /// </summary>
        public nmwzParm()
        {
            this.uid = 1;
            this.ledColor = 0;
            this.width = 64;
            this.height = 32;
            this.fontType = 1;
            this.fontSize = 1;
            this.fontColor = 1;
            this.stopTime = 1;
            this.moveSpeed = 1;
            this.saveMode = 1;
            this.fontRevolve = 0;
            this.displayMode = 9;
            this.updateMode = 1;
            this.textContent = "此处修改显示内容";
        }

        /// <summary>
        /// Takes all fourteen values in field order and stores them without validation, so
        /// textContent may be null or width and height zero.
        /// </summary>
        public nmwzParm(int uid, int ledColor, int width, int height, int fontType, int fontSize, int fontColor,
            int stopTime, int moveSpeed, int saveMode, int fontRevolve, int displayMode, int updateMode, string textContent)
        {
            this.uid = uid;
            this.ledColor = ledColor;
            this.width = width;
            this.height = height;
            this.fontType = fontType;
            this.fontSize = fontSize;
            this.fontColor = fontColor;
            this.stopTime = stopTime;
            this.moveSpeed = moveSpeed;
            this.saveMode = saveMode;
            this.fontRevolve = fontRevolve;
            this.displayMode = displayMode;
            this.updateMode = updateMode;
            this.textContent = textContent;
        }
        #endregion
    }
}
