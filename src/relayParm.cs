/*
 * Holds three integers, defaulting to index 0, action 2 and delayTime 1, or copied unchanged by
 * the second constructor.
 */
namespace CalleVik
{
    public class relayParm
    {
        #region Variable and Construction
        public int index;
        public int action;
        public int delayTime;

        public relayParm()
        {
            this.index = 0;
            this.action = 2;
            this.delayTime = 1;
        }

        public relayParm(int index, int action, int delayTime)
        {
            this.index = index;
            this.action = action;
            this.delayTime = delayTime;
        }
        #endregion
    }
}
