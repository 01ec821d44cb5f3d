/*
 * Holds one node's NMT state and timing settings with preset defaults, plus controls that show NMT
 * events and list consumer and producer PDO choices.
 */
using System.Windows.Forms;

namespace CPMUtility
{
    public class NMTStruct
    {
        public byte nmtstate;                               //NMT 模式
        public ushort guardtime=1000;                       //Node心跳超时時间

        /// <summary>
        /// Under CANopen node guarding, guard time multiplied by life factor gives the node life
        /// time; with these defaults, 1000 × 3 = 3000.
        /// </summary>
        public ushort lifefactor=3;                         //Life Factor
        public ushort heartbeat=1000;                       //Node心跳发边时间

        public ushort consumer=3000;                        //Consumer超时时间
        
        public string protectstr=" None protect";                   //protect模式
        public ListBox nmtevent = new ListBox();                //NMT事件
        public ComboBox rxmapcombo = new ComboBox();            //Consumer PDO
        public ComboBox txmapcombo = new ComboBox();            //Producer PDO   
    }
}
