/*
 * Shows the logged-in school's contact person and phone, and whether this machine's ID is in the
 * school's bound machine list, and offers to unbind either one. Each button calls the web service
 * with the login name, school name and encrypted password. Only on success does it edit the cached
 * SubSchoolInfo to match, and then it reruns ShowBinding so the labels and button states reflect
 * the change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SGLibrary.Extend;
using TORBENOR.FB.ClientBizLogic;
using TORBENOR.FB.Model;

namespace TORBENOR.FB.ClientUI
{
    /// <summary>
    /// 解除学校联系人电话和本机的绑定（教育局版）
    /// </summary>
    public partial class UnbindingTelFm : Form
    {
        public UnbindingTelFm()
        {
            InitializeComponent();

            this.ShowBinding();
        }

        private void ShowBinding()
        {
            EnUserschools school = FBClientAppCommon.SubSchoolInfo;
            string machineId = FBClientAppCommon.GetMachineId();
            // MachineNames is a comma-separated list. When there is no school info the list stays
            // null, and the machine counts as unbound.
            List<string> machineNames = school == null ? null : school.MachineNames.SplitAndFormat(",");
            bool isMachineBound = machineNames != null && machineNames.Contains(machineId);

            this.labSchool.Text = "登录学校：" + FBClientAppCommon.SubSchoolName;
            this.labTel.Text = "联系人：" + (school == null ? null : school.Contacter)
                + "    联系电话：" + (school == null ? null : school.ContacterTelephone);
            this.labMachine.Text = "本机：" + machineId + (isMachineBound ? "（已绑定）" : "（未绑定）");

            // When SubSchoolInfo is null both buttons stay enabled. Otherwise each button is
            // enabled only if its phone or machine binding is present.
            this.btnUnbindTel.Enabled = school == null || !string.IsNullOrEmpty(school.ContacterTelephone);
            this.btnUnbindMachine.Enabled = school == null || isMachineBound;
        }

        private void btnUnbindTel_Click(object sender, EventArgs e)
        {
            KeyText<bool> rt = FBClientAppCommon.WSAdapter.UnbindingContacterTelephone(
                FBClientAppCommon.LoginUserName, FBClientAppCommon.SubSchoolName, FBClientAppCommon.LoginPasswordEnc);
            if (!rt.Key)
            {
                ExUI.ShowErrInfo("解绑联系人电话失败" + (string.IsNullOrEmpty(rt.Text) ? null : "，信息: " + rt.Text));
                return;
            }

            // The cache is cleared here so that ShowBinding below shows no contact without calling
            // the service again.
            if (FBClientAppCommon.SubSchoolInfo != null)
            {
                FBClientAppCommon.SubSchoolInfo.Contacter = null;
                FBClientAppCommon.SubSchoolInfo.ContacterTelephone = null;
            }
            ExUI.ShowInfo("解绑联系人电话成功");
            this.ShowBinding();
        }

        private void btnUnbindMachine_Click(object sender, EventArgs e)
        {
            string machineId = FBClientAppCommon.GetMachineId();
            KeyText<bool> rt = FBClientAppCommon.WSAdapter.UnbindingMachineName(
                FBClientAppCommon.LoginUserName, FBClientAppCommon.SubSchoolName, FBClientAppCommon.LoginPasswordEnc, machineId);
            if (!rt.Key)
            {
                ExUI.ShowErrInfo("解绑本机失败" + (string.IsNullOrEmpty(rt.Text) ? null : "，信息: " + rt.Text));
                return;
            }

            if (FBClientAppCommon.SubSchoolInfo != null)
            {
                // List.Remove drops only the first entry equal to this machine's ID, and the
                // remaining entries are joined back into the comma-separated field.
                List<string> machineNames = FBClientAppCommon.SubSchoolInfo.MachineNames.SplitAndFormat(",");
                if (machineNames != null)
                {
                    machineNames.Remove(machineId);
                    FBClientAppCommon.SubSchoolInfo.MachineNames = string.Join(",", machineNames.ToArray());
                }
            }
            ExUI.ShowInfo("解绑本机成功");
            this.ShowBinding();
        }
    }
}
