/*
 * Holds one set of integer display settings, with defaults from the parameterless constructor or
 * values copied as given by the other.
 */
namespace CalleVik
{
    public class matParm
    {
        #region Variable and Construction
        public int areIndex;
        public int matIndex;
        public int matNum;
        public int displayMode;
        public int moveSpeed;
        public int stopTime;

        /// <summary>
        /// Defaults: both indexes 0, matNum 1, displayMode 9, and moveSpeed and stopTime 1; the
        /// other constructor applies no range checks.
        /// </summary>
        public matParm()
        {
            this.areIndex = 0;
            this.matIndex = 0;
            this.matNum = 1;
            this.displayMode = 9;
            this.moveSpeed = 1;
            this.stopTime = 1;
        }

        public matParm(int areIndex, int matIndex, int matNum, int displayMode, int moveSpeed, int stopTime)
        {
            this.areIndex = areIndex;
            this.matIndex = matIndex;
            this.matNum = matNum;
            this.displayMode = displayMode;
            this.moveSpeed = moveSpeed;
            this.stopTime = stopTime;
        }
        #endregion
    }
}
