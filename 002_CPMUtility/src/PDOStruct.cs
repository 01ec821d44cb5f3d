/*
 * Groups list boxes for PDO data and, in a separate class, for PDO parameters, mappings and data.
 */
using System.Windows.Forms;

namespace CPMUtility
{
    public class PDOStruct
    {
        public ListBox pdolist = new ListBox();            //PDO数据
    }
    public class PDOParaStruct
    {
        public ListBox pdoparalist = new ListBox();            //PDO参数
        public ListBox pdomaplist = new ListBox();            //PDO映射
        public ListBox pdodatalist = new ListBox();            //PDO数据
    }
}
