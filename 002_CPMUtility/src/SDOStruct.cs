/*
 * Holds the target of an SDO access and the bytes to write; 0x1000 is the CANopen device type
 * object.
 */
using System.Windows.Forms;

namespace CPMUtility
{
    public class SDOStruct
    {
        public ushort index=0x1000;                //索引
        public byte subindex;                      //子索引
        public string writedata="00 00 00 00";     //数据
        public ListBox sdolist = new ListBox();    //SDO读写数据
    }
}
