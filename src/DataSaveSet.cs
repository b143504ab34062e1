using System.Windows.Forms;

namespace Template_Self_Print
{
    /// <summary>
    /// 数据保存设置（收费功能，不提供）
    /// </summary>
    public class DataSaveSet : Form
    {
    }
}
