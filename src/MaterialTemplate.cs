/*
 * Holds several typed parameter lists, of which the constructor creates only the one chosen by an
 * integer type code; every other list stays null.
 */
using System.Collections.Generic;

namespace CalleVik
{
    public class MaterialTemplate
    {
        #region Variable
        public List<sscjParm> sscjParm;
        public List<nmwzParm> nmwzParm;
        public List<matParm> matParm;
        public List<sscj2Parm> sscj2Parm;
        public List<relayParm> relayParm;
        public List<voiceParm> voiceParm;
        public List<timerParm> timerParm;
        public List<QRcodeParm> QRcodeParm;
        #endregion

        #region Construction
        /// <summary>
        /// dataType picks which single list is allocated: 0 to 7 map in order to the eight lists
        /// declared above, so 3 creates only sscj2Parm.
        /// </summary>
        public MaterialTemplate(int dataType)
        {
            switch (dataType)
            {
                case 0:
                    sscjParm = new List<sscjParm>();
                    break;
                case 1:
                    nmwzParm = new List<nmwzParm>();
                    break;
                case 2:
                    matParm = new List<matParm>();
                    break;
                case 3:
                    sscj2Parm = new List<sscj2Parm>();
                    break;
                case 4:
                    relayParm = new List<relayParm>();
                    break;
                case 5:
                    voiceParm = new List<voiceParm>();
                    break;
                case 6:
                    timerParm = new List<timerParm>();
                    break;
                case 7:
                    QRcodeParm = new List<QRcodeParm>();
                    break;
                // Any code outside 0 to 7 leaves all eight lists null, so code reading any list
                // must check it for null first.
                default:
                    break;
            }
        }
        #endregion
    }
}
