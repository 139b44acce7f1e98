/*
 * Holds the position, integer codes and text for one QR code item; the parameterless constructor
 * fills defaults and the other copies every value as given.
 */
namespace CalleVik
{
    public class QRcodeParm
    {
        #region Variable and Construction
        public int xCoordinate;
        public int yCoordinate;
        public int color;
        public int version;
        public int decode;
        public int error;
        public string content;

        /// <summary>
        /// Defaults place the item at (0,0), set color to 1 and the other codes to 0, with a fixed
        /// placeholder string as content.
        /// </summary>
        public QRcodeParm()
        {
            this.xCoordinate = 0;
            this.yCoordinate = 0;
            this.color = 1;
            this.version = 0;
            this.decode = 0;
            this.error = 0;
            this.content = "此处添加显示内容";
        }

        public QRcodeParm(int xCoordinate, int yCoordinate, int color, int version, int decode, int error, string content)
        {
            this.xCoordinate = xCoordinate;
            this.yCoordinate = yCoordinate;
            this.color = color;
            this.version = version;
            this.decode = decode;
            this.error = error;
            this.content = content;
        }
        #endregion
    }
}
