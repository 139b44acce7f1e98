/*
 * Holds timer settings as ten integers: mode, action, two zero-related codes, colors, font codes
 * and two time values. It carries no logic; both constructors only assign fields.
 */
namespace CalleVik
{
    public class timerParm
    {
        #region Variable and Construction
        public int mode;
        public int action;
        public int zeroDisplay;
        public int zeroAction;
        public int charColor;
        public int digitColor;
        public int fontType;
        public int fontSize;
        public int maxTime;
        public int intervalTime;

        /// <summary>
        /// Defaults: mode 0, action 1, zeroDisplay 1, zeroAction 0, colors and font codes 1, and
        /// maxTime and intervalTime 0.
        /// </summary>
        public timerParm()
        {
            this.mode = 0;
            this.action = 1;
            this.zeroDisplay = 1;
            this.zeroAction = 0;
            this.charColor = 1;
            this.digitColor = 1;
            this.fontType = 1;
            this.fontSize = 1;
            this.maxTime = 0;
            this.intervalTime = 0;
        }

        /// <summary>
        /// Arguments are stored in the order given with no checks, so swapping maxTime and
        /// intervalTime at a call site compiles without complaint.
        /// </summary>
        public timerParm(int mode, int action, int zeroDisplay, int zeroAction, int charColor, int digitColor,
            int fontType, int fontSize, int maxTime, int intervalTime)
        {
            this.mode = mode;
            this.action = action;
            this.zeroDisplay = zeroDisplay;
            this.zeroAction = zeroAction;
            this.charColor = charColor;
            this.digitColor = digitColor;
            this.fontType = fontType;
            this.fontSize = fontSize;
            this.maxTime = maxTime;
            this.intervalTime = intervalTime;
        }
        #endregion
    }
}
