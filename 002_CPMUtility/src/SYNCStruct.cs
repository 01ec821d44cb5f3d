/*
 * Holds the SYNC message ID, its generation interval and a timer period defaulting to 1000 ms.
 */
namespace CPMUtility
{
    public class SYNCStruct
    {
        public ushort syncid;                     //SYNC产生
        public uint times;                        //SYNC产生間隔
        public ushort timer = 1000;               //时间发生间隔 ms
    }
}
