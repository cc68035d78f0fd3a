// Stand-in for the vendor's web service: its operations, each with the name and parameters of the
// proxy's web method (TORBENOR.FB.WSAdapter.ObnoTixWebRef.ObnoTixWebSrv). Passwords arrive
// encrypted by PasswordCipher, which always gives the same text, so they are compared as strings.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using TORBENOR.FB.WSAdapter.ObnoTixWebRef;
using Model = TORBENOR.FB.Model;

namespace ObnoTixWebSrvStub
{
    public class Service
    {
        private const string TrialUserNo = "trailuser";
        private readonly Store store;
        private readonly Random random = new Random();

        /// <summary>Lines of ObnoTixWebSrv.data.txt split at '|': param, config, province, city, district.</summary>
        private readonly List<string[]> refData = new List<string[]>();

        public Service(Store store)
        {
            this.store = store;
            foreach (var line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ObnoTixWebSrv.data.txt"), Encoding.UTF8))
                if (line.Trim().Length > 0 && !line.StartsWith("#"))
                    refData.Add(line.Split('|'));
        }

        #region users and login

        public string HelloWorld()
        {
            // "TimeOut" is what every caller reads as an expired version or as a live server.
            return "TimeOut";
        }

        public KeyTextOfString GetAuthIntegrationKey(DtClientAppInfo clientAppInfo, string username, string password, string schoolname)
        {
            // A key only for a registered user with the right password, as LoginCheck decides.
            var user = Store.FindUser(Users(), username);
            if (user == null) return new KeyTextOfString { Text = "用户不存在" };
            if (user.Madfb.psdlk != (password ?? "")) return new KeyTextOfString { Text = "密码错误" };
            return new KeyTextOfString { Key = Guid.NewGuid().ToString("N") };
        }

        public bool userHasReg(string userno)
        {
            return Same(userno, TrialUserNo) || Same(userno, Model.FBConst.DevUserNo) || Store.FindUser(Users(), userno) != null;
        }

        public string emailHasReg(string email)
        {
            return Users().Any(u => Same(u.Madfb.email, email)) ? "该邮箱已被注册" : "";
        }

        public KeyTextOfBoolean SendSMS4Reg(string telephone)
        {
            if (string.IsNullOrWhiteSpace(telephone)) return No("手机号码为空");
            var list = store.Load<SmsRec>(Store.Sms);
            list.RemoveAll(s => s.Telephone == telephone);
            var sms = new SmsRec { Telephone = telephone, Code = random.Next(0, 1000000).ToString("D6"), Time = DateTime.Now };
            list.Add(sms);
            store.Save(Store.Sms, list);
            // No SMS gateway here: the code goes to the console.
            Console.WriteLine("SMS code for " + telephone + ": " + sms.Code);
            return new KeyTextOfBoolean { Key = true, Text = "已发送" };
        }

        public KeyTextOfBoolean newUserReg19(DtUserReg value)
        {
            if (value == null || string.IsNullOrWhiteSpace(value.userno)) return No("用户名为空");
            if (Same(value.userno, Model.FBConst.DevUserNo) || Same(value.userno, TrialUserNo)) return No("此用户名不能注册");
            if (userHasReg(value.userno)) return No("用户名已被注册");
            if (emailHasReg(value.email) != "") return No("邮箱已被注册");
            if (!TakeSmsCode(value.tel, value.telSms)) return No("短信验证码不正确");
            var users = Users();
            var madfb = new EnMadfb
            {
                id = users.Select(u => u.Madfb.id).DefaultIfEmpty(0).Max() + 1,
                userno = value.userno, email = value.email, realname = value.realname, schoolname = value.schoolname,
                address = value.address, tjcode = value.tjcode, provinceid = value.provinceid, cityid = value.cityid,
                districtid = value.districtid, psdlk = value.psdlk, qq = value.qq, tel = value.tel,
                addtime = DateTime.Now, lasttime = DateTime.Now,
            };
            users.Add(new UserRec { Madfb = madfb, LeaveNum = 0, UserType = UserType.normal });
            store.Save(Store.Users, users);
            return new KeyTextOfBoolean { Key = true, Text = "注册成功" };
        }

        public DtLoginResult LoginCheck(DtClientAppInfo clientAppInfo, string userNo, string subSchool, string pwd)
        {
            var users = Users();
            UserRec user;
            if (string.IsNullOrEmpty(userNo))
            {
                // WeChat sign-in: the account bound to this QR session.
                Guid clientId = clientAppInfo == null ? Guid.Empty : clientAppInfo.ClientId;
                user = clientId == Guid.Empty ? null : users.FirstOrDefault(u => u.Madfb.WeiXinopenid == clientId.ToString("N"));
                if (user == null) return LoginFailed("此微信未绑定帐号");
            }
            else
            {
                user = Store.FindUser(users, userNo);
                if (user == null) return LoginFailed("用户不存在");
                if (user.Madfb.psdlk != (pwd ?? "")) return LoginFailed("密码错误");
            }
            user.Madfb.lognum++;
            user.Madfb.lasttime = DateTime.Now;
            store.Save(Store.Users, users);
            return new DtLoginResult { UserInfo = Info(user, subSchool) };
        }

        public DtLoginResult TrailCheck(DtClientAppInfo clientAppInfo)
        {
            return new DtLoginResult { UserInfo = new DtUserInfo { UserNo = TrialUserNo, SchoolName = "体验用户", UserType = UserType.ExperienceUser, IsLimited = true } };
        }

        public KeyTextOfDtUserInfo GetUserInfo(string userNo, string subSchool)
        {
            if (Same(userNo, TrialUserNo)) return new KeyTextOfDtUserInfo { Key = TrailCheck(null).UserInfo };
            var user = Store.FindUser(Users(), userNo);
            return user == null ? new KeyTextOfDtUserInfo { Text = "用户不存在" } : new KeyTextOfDtUserInfo { Key = Info(user, subSchool) };
        }

        public EnMadfb GetMadfb(string userNo)
        {
            var user = Store.FindUser(Users(), userNo);
            return user == null ? null : user.Madfb;
        }

        /// <returns>1 changed, 0 old password wrong, -1 unknown user.</returns>
        public int modifyPass(string userno, string oldpwd, string newpwd)
        {
            var users = Users();
            var user = Store.FindUser(users, userno);
            if (user == null) return -1;
            if (user.Madfb.psdlk != (oldpwd ?? "")) return 0;
            user.Madfb.psdlk = newpwd;
            store.Save(Store.Users, users);
            return 1;
        }

        public bool updatePlayFlag(string userno, bool isplay)
        {
            var users = Users();
            var user = Store.FindUser(users, userno);
            if (user == null) return false;
            user.Madfb.isplay = isplay;
            store.Save(Store.Users, users);
            return true;
        }

        public DtLoginResult BindingWeiXin(string userNo, string pwd, DtClientAppInfo clientAppInfo)
        {
            var users = Users();
            var user = Store.FindUser(users, userNo);
            if (user == null) return LoginFailed("用户不存在");
            if (user.Madfb.psdlk != (pwd ?? "")) return LoginFailed("密码错误");
            if (clientAppInfo == null || clientAppInfo.ClientId == Guid.Empty) return LoginFailed("没有微信登录会话");
            user.Madfb.WeiXinopenid = clientAppInfo.ClientId.ToString("N");
            user.Madfb.WeiXinnickname = "微信用户";
            store.Save(Store.Users, users);
            return new DtLoginResult { UserInfo = Info(user, null) };
        }

        public KeyTextOfBoolean UnbindingWeiXin(string userNo, string pwd)
        {
            var users = Users();
            var user = Store.FindUser(users, userNo);
            if (user == null) return No("用户不存在");
            if (user.Madfb.psdlk != (pwd ?? "")) return No("密码错误");
            user.Madfb.WeiXinopenid = null;
            user.Madfb.WeiXinnickname = null;
            store.Save(Store.Users, users);
            return new KeyTextOfBoolean { Key = true };
        }

        #endregion

        #region bureau schools (no request creates a bureau account, so these find none)

        public string[] ListUserSchools(string userNo)
        {
            return Schools().Where(s => Same(s.UserNo, userNo)).Select(s => s.School.subschool).ToArray();
        }

        public EnUserschools[] ListUserSchoolInfo(string userno)
        {
            return Schools().Where(s => Same(s.UserNo, userno)).Select(s => s.School).ToArray();
        }

        public DtLoginResult LoginCheckRALROVAN(DtClientAppInfo clientAppInfo, string userNo, string subSchool, string passwordEncryp, string machineName, string contacter, string contacterTelephone, string smsCode)
        {
            string err;
            var schools = Schools();
            var school = BureauSchool(schools, userNo, subSchool, passwordEncryp, out err);
            if (school == null) return LoginFailed(err);
            var machines = Machines(school);
            if (smsCode == null)
            {
                if (!machines.Contains(machineName)) return LoginFailed("此电脑未绑定，请用短信验证码登录");
            }
            else
            {
                if (!TakeSmsCode(contacterTelephone, smsCode)) return LoginFailed("短信验证码不正确");
                school.Contacter = contacter;
                school.ContacterTelephone = contacterTelephone;
                if (!string.IsNullOrEmpty(machineName) && !machines.Contains(machineName)) machines.Add(machineName);
                school.MachineNames = string.Join(",", machines);
                store.Save(Store.Schools, schools);
            }
            return new DtLoginResult { UserInfo = Info(Store.FindUser(Users(), userNo), subSchool) };
        }

        public KeyTextOfBoolean UnbindingContacterTelephone(string userNo, string subSchool, string passwordEncryp)
        {
            string err;
            var schools = Schools();
            var school = BureauSchool(schools, userNo, subSchool, passwordEncryp, out err);
            if (school == null) return No(err);
            school.Contacter = null;
            school.ContacterTelephone = null;
            store.Save(Store.Schools, schools);
            return new KeyTextOfBoolean { Key = true };
        }

        public KeyTextOfBoolean UnbindingMachineName(string userNo, string subSchool, string passwordEncryp, string machineName)
        {
            string err;
            var schools = Schools();
            var school = BureauSchool(schools, userNo, subSchool, passwordEncryp, out err);
            if (school == null) return No(err);
            var machines = Machines(school);
            machines.Remove(machineName);
            school.MachineNames = string.Join(",", machines);
            store.Save(Store.Schools, schools);
            return new KeyTextOfBoolean { Key = true };
        }

        #endregion

        #region parameters and regions

        public string getParamValue(string skey)
        {
            var line = refData.FirstOrDefault(f => f[0] == "param" && f[1] == skey);
            if (line != null) return line[2];
            return skey == "PYmiscible1" || skey == "PYmiscible2" ? "" : null;
        }

        public EnPFConfig GetPFConfig(string configKey)
        {
            var line = refData.FirstOrDefault(f => f[0] == "config" && f[1] == configKey);
            if (line == null) return null;
            int n;
            int.TryParse(line[2], out n);
            return new EnPFConfig { ConfigKey = configKey, Value_String = line[2], Value_Boolean = line[2] == "true", Value_Int32 = n };
        }

        public KeyTextOfEnFBCustomerConfig GetCustomerConfig(string userno)
        {
            var user = Store.FindUser(Users(), userno);
            var config = user == null ? null : user.Madfb.ExCustomerConfig;
            return new KeyTextOfEnFBCustomerConfig
            {
                Key = config ?? new EnFBCustomerConfig
                {
                    MadfbId = user == null ? 0 : user.Madfb.id,
                    CustomerName = user == null ? userno : user.Madfb.schoolname,
                    WXPublish = "", WXScore = "",
                }
            };
        }

        public string getProvinceList()
        {
            return Regions("province");
        }

        public string getCityList(string provinceid)
        {
            return Regions("city", provinceid);
        }

        public string getDistrictList(string provinceid, string cityid)
        {
            return Regions("district", provinceid, cityid);
        }

        /// <summary>"id,name;id,name" of the lines of this kind under the given parents.</summary>
        private string Regions(string kind, params string[] parents)
        {
            int n = parents.Length;
            return string.Join(";", refData
                .Where(f => f[0] == kind && f.Skip(1).Take(n).SequenceEqual(parents))
                .Select(f => f[n + 1] + "," + f[n + 2]));
        }

        #endregion

        #region divisions (fbmaster) and quota

        public KeyTextOfEnFbmaster AddFBMasterEx(string userno, EnFbmaster value)
        {
            if (string.IsNullOrEmpty(userno) || value == null) return new KeyTextOfEnFbmaster { Text = "参数为空" };
            var masters = Masters();
            var user = Store.FindUser(Users(), userno);
            var master = new EnFbmaster
            {
                id = masters.Select(m => m.Master.id).DefaultIfEmpty(0).Max() + 1,
                sname = value.sname, IsFree = value.IsFree, ExIsCloudSln = value.ExIsCloudSln,
                creater = user == null ? 0 : user.Madfb.id, dcreate = DateTime.Now,
            };
            masters.Add(new MasterRec { UserNo = userno, Master = master });
            store.Save(Store.Masters, masters);
            return new KeyTextOfEnFbmaster { Key = master };
        }

        public EnFbmaster GetFBMaster(string userno, int id)
        {
            return Masters().Where(m => Same(m.UserNo, userno) && m.Master.id == id).Select(m => m.Master).FirstOrDefault();
        }

        public EnFbmaster[] ListFBMaster(string userno)
        {
            return Masters().Where(m => Same(m.UserNo, userno)).Select(m => m.Master).ToArray();
        }

        public bool hasMatchList(int mid, string userno, string list)
        {
            return Masters().Any(m => m.Master.id == mid && Same(m.UserNo, userno) && !string.IsNullOrEmpty(list) && m.MatchList == list);
        }

        public bool updateFBNum(int fbind, int num, string list)
        {
            var masters = Masters();
            var rec = masters.FirstOrDefault(m => m.Master.id == fbind);
            if (rec == null) return false;
            rec.PendingNum = num;
            rec.MatchList = list;
            rec.Master.num = num;
            store.Save(Store.Masters, masters);
            return true;
        }

        /// <returns>The headcount of this division not yet charged.</returns>
        public int getFBNum(int itemId)
        {
            var rec = Masters().FirstOrDefault(m => m.Master.id == itemId);
            return rec == null ? 0 : rec.PendingNum;
        }

        /// <summary>Marks the division exported and charges its pending headcount against LeaveNum.</summary>
        public bool updateExportFlag(int itemId)
        {
            var masters = Masters();
            var rec = masters.FirstOrDefault(m => m.Master.id == itemId);
            if (rec == null) return false;
            var users = Users();
            var user = Store.FindUser(users, rec.UserNo);
            if (user != null)
            {
                user.LeaveNum = Math.Max(0, user.LeaveNum - rec.PendingNum);
                store.Save(Store.Users, users);
            }
            rec.PendingNum = 0;
            rec.Master.bexport = true;
            rec.Master.dexport = DateTime.Now;
            store.Save(Store.Masters, masters);
            return true;
        }

        #endregion

        #region solutions

        public EnFBSolution[] ListFBSolution(string userno, string schoolName)
        {
            return Solutions().Where(s => Same(s.UserNo, userno) && (s.SubSchool ?? "") == (schoolName ?? "")).ToArray();
        }

        public EnFBSolution GetFBSln(Guid fbSlnId)
        {
            return Solutions().FirstOrDefault(s => s.ID == fbSlnId);
        }

        /// <summary>Stores an import, replacing the solution of the same user and division.</summary>
        public KeyTextOfEnFBSolution AddFBSolution(DtTSFBSolution value)
        {
            if (value == null || value.Solution == null) return new KeyTextOfEnFBSolution { Text = "数据为空" };
            var sln = value.Solution;
            var solutions = Solutions();
            foreach (var old in solutions.Where(s => Same(s.UserNo, sln.UserNo) && s.FbmasterId == sln.FbmasterId).ToList())
                Remove(solutions, old);
            var user = Store.FindUser(Users(), sln.UserNo);
            sln.ID = Guid.NewGuid();
            sln.TimeOfCreate = DateTime.Now;
            sln.StudentCount = value.StudentList == null ? 0 : value.StudentList.Length;
            sln.WXCollectKey = random.Next(0, 1000000).ToString("D6");
            sln.DataStatusStr = "已导入";
            if (string.IsNullOrEmpty(sln.MadfbSchoolname) && user != null) sln.MadfbSchoolname = user.Madfb.schoolname;
            store.Write(DataFile(sln.ID), Complete(value));
            solutions.Add(sln);
            store.Save(Store.Solutions, solutions);
            return new KeyTextOfEnFBSolution { Key = sln };
        }

        public KeyTextOfDtTSFBSolution GetFBSlnData(Guid slnId)
        {
            var sln = GetFBSln(slnId);
            var data = sln == null ? null : store.Read<DtTSFBSolution>(DataFile(slnId));
            if (data == null) return new KeyTextOfDtTSFBSolution { Text = "方案不存在" };
            data.Solution = sln;
            return new KeyTextOfDtTSFBSolution { Key = Complete(data) };
        }

        public KeyTextOfBoolean DeleteFBSln(Guid fbSlnId)
        {
            var solutions = Solutions();
            var sln = solutions.FirstOrDefault(s => s.ID == fbSlnId);
            if (sln == null) return No("方案不存在");
            Remove(solutions, sln);
            store.Save(Store.Solutions, solutions);
            return new KeyTextOfBoolean { Key = true };
        }

        public KeyTextOfBoolean UploadFBResult(EnFBSolution sln, EnFBStudent[] values, EnTableColumn[] avgColumns, EnTableValue[] avgValues, byte[] fs, string webPathFile)
        {
            var solutions = Solutions();
            var stored = sln == null ? null : solutions.FirstOrDefault(s => s.ID == sln.ID);
            if (stored == null) return No("方案不存在");
            stored.DataStatusStr = Model.TSJWDataStatus.EnFBSolution.已完成并导出;
            stored.IsWXPublish = sln.IsWXPublish;
            stored.SquadNameByCode = sln.SquadNameByCode;
            stored.TimeOfUpload = DateTime.Now;
            stored.FilePath = webPathFile;
            store.Write(ResultFile(stored.ID), new SlnResult { Values = values, AvgColumns = avgColumns, AvgValues = avgValues });
            if (fs != null && !string.IsNullOrEmpty(webPathFile))
            {
                string path = store.PathOf(webPathFile);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, fs);
            }
            store.Save(Store.Solutions, solutions);
            return new KeyTextOfBoolean { Key = true };
        }

        public KeyTextOfBoolean UpdateFBSlnWXPublish(EnFBSolution value)
        {
            var solutions = Solutions();
            var stored = value == null ? null : solutions.FirstOrDefault(s => s.ID == value.ID);
            if (stored == null) return No("方案不存在");
            stored.IsWXPublish = value.IsWXPublish;
            stored.Properties4Publish = value.Properties4Publish;
            stored.SquadNameMapping = value.SquadNameMapping;
            stored.SquadNameByCode = value.SquadNameByCode;
            store.Save(Store.Solutions, solutions);
            return new KeyTextOfBoolean { Key = true };
        }

        #endregion

        public KeyTextOfArrayOfByte GetClientResource(string resourceName)
        {
            string path = Path.Combine(store.DataFolder, "resources", Path.GetFileName(resourceName ?? ""));
            return File.Exists(path) ? new KeyTextOfArrayOfByte { Key = File.ReadAllBytes(path) } : new KeyTextOfArrayOfByte { Text = "not found" };
        }

        #region helpers

        private List<UserRec> Users() { return store.Load<UserRec>(Store.Users); }
        private List<MasterRec> Masters() { return store.Load<MasterRec>(Store.Masters); }
        private List<SchoolRec> Schools() { return store.Load<SchoolRec>(Store.Schools); }
        private List<EnFBSolution> Solutions() { return store.Load<EnFBSolution>(Store.Solutions); }

        private static string DataFile(Guid id) { return "slndata/" + id + ".xml"; }
        private static string ResultFile(Guid id) { return "slnresult/" + id + ".xml"; }

        private static bool Same(string a, string b) { return Store.Same(a, b); }

        private static KeyTextOfBoolean No(string text) { return new KeyTextOfBoolean { Key = false, Text = text }; }

        private static DtLoginResult LoginFailed(string err) { return new DtLoginResult { ErrInfo = err }; }

        private static DtUserInfo Info(UserRec user, string subSchool)
        {
            return new DtUserInfo
            {
                UserNo = user.Madfb.userno, SubSchool = subSchool, SchoolName = user.Madfb.schoolname, MadfbId = user.Madfb.id,
                UserType = user.UserType, IsLimited = user.LeaveNum <= 0, LeaveNum = user.LeaveNum,
                Isplay = user.Madfb.isplay, WeiXinnickname = user.Madfb.WeiXinnickname,
            };
        }

        /// <summary>Checks the last code sent to this telephone and uses it up.</summary>
        private bool TakeSmsCode(string telephone, string code)
        {
            var list = store.Load<SmsRec>(Store.Sms);
            var sms = list.FirstOrDefault(s => !string.IsNullOrEmpty(telephone) && s.Telephone == telephone && s.Code == code);
            if (sms == null) return false;
            list.Remove(sms);
            store.Save(Store.Sms, list);
            return true;
        }

        /// <summary>The school of a bureau account after its password is checked; null with err otherwise.</summary>
        private EnUserschools BureauSchool(List<SchoolRec> schools, string userNo, string subSchool, string passwordEncryp, out string err)
        {
            var user = Store.FindUser(Users(), userNo);
            var rec = schools.FirstOrDefault(s => Same(s.UserNo, userNo) && s.School.subschool == subSchool);
            err = user == null || !user.Madfb.IsEducationBureau ? "教育局帐号不存在"
                : user.Madfb.psdlk != (passwordEncryp ?? "") ? "密码错误"
                : rec == null ? "学校不存在" : null;
            return err == null ? rec.School : null;
        }

        private static List<string> Machines(EnUserschools school)
        {
            return (school.MachineNames ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        private static DtTSFBSolution Complete(DtTSFBSolution data)
        {
            data.SchemaList = data.SchemaList ?? new EnFBValueSchema[0];
            data.StudentList = data.StudentList ?? new EnFBStudent[0];
            data.ValueList = data.ValueList ?? new EnFBStudentValue[0];
            return data;
        }

        /// <summary>Removes a solution with its import data, its result and its uploaded workbook.</summary>
        private void Remove(List<EnFBSolution> solutions, EnFBSolution sln)
        {
            solutions.Remove(sln);
            store.Delete(DataFile(sln.ID));
            store.Delete(ResultFile(sln.ID));
            if (!string.IsNullOrEmpty(sln.FilePath)) store.Delete(sln.FilePath);
        }

        #endregion
    }
}
