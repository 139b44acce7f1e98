/*
 * Holds a group of material templates together with two integer settings fixed at construction and
 * an index that starts at zero.
 */
using System.Collections.Generic;

namespace CalleVik
{
    public class GroupTMPL
    {
        #region Variable and Construction
        public int protocolType;
        public int commType;
        public int matIndex;
        public List<MaterialTemplate> material;

        public GroupTMPL(int protocolType, int commType)
        {
            this.protocolType = protocolType;
            this.commType = commType;
            this.matIndex = 0;
            // Created empty here so callers can add templates without a null check.
            this.material = new List<MaterialTemplate>();
        }
        #endregion
    }
}
