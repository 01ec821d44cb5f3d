/*
 * Pairs an emergency message ID with a list box that collects emergency events.
 */
using System.Windows.Forms;

namespace CPMUtility
{
    public class EMCYStruct
    {
        public ushort emcyid;                           //紧急信息ID
        public ListBox emcyevent = new ListBox();       //紧急事件
    }
}
