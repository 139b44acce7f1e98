/*
 * Holds a positioned text item: x and y coordinates, a display mode, font codes and the text. The
 * parameterless constructor gives defaults; the other copies each argument unchanged.
 */
namespace CalleVik
{
    public class sscj2Parm
    {
        #region Variable and Construction
        public int xCoordinate;
        public int yCoordinate;
        public int displayMode;
        public int fontType;
        public int fontSize;
        public int fontColor;
        public string textContent;

        /// <summary>
        /// Defaults put the item at (0,0) with displayMode 0, all font codes 1 and a fixed
        /// placeholder string as text.
        /// </summary>
        public sscj2Parm()
        {
            this.xCoordinate = 0;
            this.yCoordinate = 0;
            this.displayMode = 0;
            this.fontType = 1;
            this.fontSize = 1;
            this.fontColor = 1;
            this.textContent = "此处修改显示内容";
        }

        public sscj2Parm(int xCoordinate, int yCoordinate, int displayMode, int fontType, int fontSize, int fontColor,
            string textContent)
        {
            this.xCoordinate = xCoordinate;
            this.yCoordinate = yCoordinate;
            this.displayMode = displayMode;
            this.fontType = fontType;
            this.fontSize = fontSize;
            this.fontColor = fontColor;
            this.textContent = textContent;
        }
        #endregion
    }
}
