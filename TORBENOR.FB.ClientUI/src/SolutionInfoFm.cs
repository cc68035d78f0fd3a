/*
 * Reuses the server-info window to list one solution's properties as labelled text lines. The
 * caller must set Sln before the form loads. On Load the solution is fetched again from the
 * service by its ID, formatted line by line, and assigned to ServiceInfo, which fills the enlarged
 * text box.
 */
using System;
using System.Text;
using TORBENOR.FB.ClientBizLogic;
using TORBENOR.FB.Model;

namespace TORBENOR.FB.ClientUI
{
    /// <summary>
    /// 分班方案属性，显示在服务器信息窗口的文本框中
    /// </summary>
    public class SolutionInfoFm : loginFrm_ServiceInfo
    {
        public SolutionInfoFm()
        {
            this.Text = "属性";
            // the same box, 220 pixels taller
            this.txtInfo.Height += 220;
            // Moving the button and growing the form by the same amount keeps the button just
            // below the taller box.
            this.btnClose.Top += 220;
            this.Height += 220;
            this.Load += new EventHandler(this.SolutionInfoFm_Load);
        }

        /// <summary>
        /// Sln must be set before Load runs, because a null Sln makes the ID lookup throw.
        /// </summary>
        public EnFBSolution Sln { private get; set; }

        private void SolutionInfoFm_Load(object sender, EventArgs e)
        {
            // The service's copy is shown; the list item's copy only if the service has none.
            EnFBSolution sln = FBClientAppCommon.WSAdapter.GetFBSln(this.Sln.ID) ?? this.Sln;

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("方案名称：" + sln.SolutionName);
            sb.AppendLine("方案编号：" + sln.ID);
            sb.AppendLine("分班项目编号：" + sln.FbmasterId);
            sb.AppendLine("创建时间：" + sln.TimeOfCreate.ToString("yyyy-MM-dd HH:mm:ss"));
            // DateTime.MinValue is printed as an empty value after the label rather than as a date
            // in year 0001.
            sb.AppendLine("上传时间：" + (sln.TimeOfUpload == DateTime.MinValue ? null : sln.TimeOfUpload.ToString("yyyy-MM-dd HH:mm:ss")));
            sb.AppendLine("学生人数：" + sln.StudentCount);
            sb.AppendLine("帐号：" + sln.UserNo);
            sb.AppendLine("学校：" + sln.SubSchool);
            sb.AppendLine("单位：" + sln.MadfbSchoolname);
            sb.AppendLine("计算机：" + sln.ClientHostName);
            sb.AppendLine("云方案：" + (sln.IsCloudSln ? "是" : "否"));
            sb.AppendLine("微信发布：" + (sln.IsWXPublish ? "是" : "否"));
            sb.AppendLine("班级名称使用代号：" + (sln.SquadNameByCode ? "是" : "否"));
            sb.AppendLine("班主任认领验证码：" + sln.WXCollectKey);
            sb.AppendLine("访问人数：" + sln.UniqueVisitor);
            sb.AppendLine("状态：" + sln.DataStatusStr);
            sb.AppendLine("数据列：" + sln.EnabledProperties);
            this.ServiceInfo = sb.ToString();
        }
    }
}
