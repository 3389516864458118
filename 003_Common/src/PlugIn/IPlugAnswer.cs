using System.Windows.Forms;

namespace PlugIn
{
    /// <summary>
    /// 操作题插件:显示操作题并给出得分
    /// </summary>
    public interface IPlugAnswer
    {
        /// <summary>
        /// 得到显示操作题的面板
        /// </summary>
        UserControl GetPanel(OperateQuestion question);

        /// <summary>
        /// 评分,返回0~5分
        /// </summary>
        string Answer(string questionId);
    }
}
