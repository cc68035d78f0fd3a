/*
 * Header row of one solution: who owns it, where its file lives, how many students it has, when it
 * was created and uploaded, and how results are named and published over WeChat.
 */
using System;

namespace TORBENOR.FB.Model
{
    /// <summary>
    /// 分班方案（上传到服务的方案头）
    /// </summary>
    public class EnFBSolution
    {
        public string MadfbSchoolname { get; set; }
        public Guid ID { get; set; }
        public int MadfbId { get; set; }
        public string SubSchool { get; set; }
        public string ClientHostName { get; set; }
        public bool IsCloudSln { get; set; }
        public string FilePath { get; set; }
        public string UserNo { get; set; }
        public string SolutionName { get; set; }
        public string EnabledProperties { get; set; }
        public DateTime TimeOfCreate { get; set; }
        public int StudentCount { get; set; }
        public DateTime TimeOfUpload { get; set; }
        public int FbmasterId { get; set; }
        public bool IsWXPublish { get; set; }
        /// <summary>
        /// Flag for naming classes by code; FBDataCommon.GetSquadName builds such codes, e.g. 3
        /// gives C.
        /// </summary>
        public bool SquadNameByCode { get; set; }
        public string SquadNameMapping { get; set; }
        public string Properties4Publish { get; set; }
        public string WXCollectKey { get; set; }
        public int UniqueVisitor { get; set; }
        /// <summary>
        /// Holds status text; TSJWDataStatus.EnFBSolution defines one such value.
        /// </summary>
        public string DataStatusStr { get; set; }
        public string DataStatusToMySql { get; set; }
    }
}
