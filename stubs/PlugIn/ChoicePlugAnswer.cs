// 替身(stand-in): 服务器下发的操作题插件 A<名称>_<版本>.dll 之一。
// 面板列出操作题的选项,评分时把学员的选择与 OperateQuestion.Answer 比较(正确5分,错误0分),
// 并在程序目录留下 A<名称>_ans<题号>.oly 作为作答记录。
using System.IO;
using System.Windows.Forms;
using PlugIn;

namespace AChoice
{
    public class ChoicePlugAnswer : IPlugAnswer
    {
        private OperateQuestion question;
        private UserControl panel;

        public UserControl GetPanel(OperateQuestion question)
        {
            this.question = question;
            panel = new UserControl { Dock = DockStyle.Fill, AutoScroll = true };
            for (int i = 0; i < question.Options.Length; i++)
            {
                panel.Controls.Add(new RadioButton
                {
                    Name = "rdo" + i,
                    Text = (char)('A' + i) + "." + question.Options[i],
                    Tag = ((char)('A' + i)).ToString(),
                    AutoSize = true,
                    Location = new System.Drawing.Point(16, 15 + 30 * i)
                });
            }
            return panel;
        }

        public string Answer(string questionId)
        {
            string choice = null;
            foreach (Control control in panel.Controls)
            {
                var radio = control as RadioButton;
                if (radio != null && radio.Checked)
                    choice = (string)radio.Tag;
            }
            if (choice == null)
                return "0";
            string name = GetType().Assembly.GetName().Name.Split('_')[0];
            File.WriteAllText(Application.StartupPath + "\\" + name + "_ans" + questionId + ".oly", choice);
            return choice == question.Answer.Trim() ? "5" : "0";
        }
    }
}
