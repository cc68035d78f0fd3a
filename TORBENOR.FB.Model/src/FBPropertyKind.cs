/*
 * Lists the column kinds of imported data; Description gives the Chinese label, and
 * FBPropertyKindAttribute gives the header words in TitlesTemplate for recognising a column, with
 * ValueIsNumber on numeric kinds.
 */
using System.ComponentModel;
using TORBENOR.FB.Model.AppCommon;

namespace TORBENOR.FB.Model
{
    /// <summary>
    /// 导入数据中一列的类型。学生属性类的名称与 EnFBStudent 的属性名一致，
    /// 值类（ScoreValue、StateValue、TextValue）与 EnFBStudentValue 的属性名一致；
    /// 其余名称是同一类型的别名；声明的先后使 ToString() 在 Mono 上给出上述名称。
    /// </summary>
    public enum FBPropertyKind
    {
        /// <summary>
        /// NA has no FBPropertyKindAttribute, so GetPropertyKindAttrDict omits it and
        /// GetPropertyStandardName returns null for it.
        /// </summary>
        [Description("忽略")]
        NA = 0,
        忽略 = NA,

        [Description("姓名"), FBPropertyKind(TitlesTemplate = "姓名,学生姓名,名字,name")]
        StudentName = 1,
        NAME = StudentName,

        [Description("性别"), FBPropertyKind(TitlesTemplate = "性别,sex,gender")]
        Gender = 2,
        SEX = Gender,

        [Description("全国统一学籍号"), FBPropertyKind(TitlesTemplate = "学籍号,全国学籍号,学籍编号")]
        RegisterId = 3,
        NATIONAL_REGISTER_CODE = RegisterId,
        /// <summary>
        /// Aliases add no attributes of their own; Enum.Parse accepts any of these names, the
        /// Chinese ones included.
        /// </summary>
        学籍号 = RegisterId,

        [Description("预设班级"), FBPropertyKind(TitlesTemplate = "预设班级,预设班,预设,指定班级")]
        AppointSquad = 4,
        PresetData = AppointSquad,

        [Description("原班级"), FBPropertyKind(TitlesTemplate = "原班级,原班,原班号")]
        OldSquad = 5,

        /// <summary>
        /// ScoreTotal and ScoreValue are the only kinds marked ValueIsNumber.
        /// </summary>
        [Description("总成绩"), FBPropertyKind(TitlesTemplate = "总分,总成绩,总计,合计", ValueIsNumber = true)]
        ScoreTotal = 6,

        [Description("成绩"), FBPropertyKind(TitlesTemplate = "语文,数学,英语,物理,化学,生物,政治,历史,地理,科学,体育,分数", ValueIsNumber = true)]
        ScoreValue = 7,
        ScoreClm = ScoreValue,
        MARK_OF_OTHER = ScoreValue,

        [Description("是否项"), FBPropertyKind(TitlesTemplate = "是否,住校,住校生,特长生,留守儿童")]
        StateValue = 8,
        Exclude = StateValue,

        [Description("文本信息"), FBPropertyKind(TitlesTemplate = "备注,联系电话,家长电话,家庭住址,住址,毕业学校")]
        TextValue = 9,

        /// <summary>
        /// Order is declared first but carries no attributes; the recognition data for value 10
        /// comes only from RowOrder's attributes.
        /// </summary>
        Order = 10,
        [Description("序号"), FBPropertyKind(TitlesTemplate = "序号,编号,考号,学号")]
        RowOrder = Order,
        考号 = Order,

        /// <summary>
        /// Kinds from 11 on have a Description but no FBPropertyKindAttribute, so
        /// GetPropertyKindAttrDict leaves them out.
        /// </summary>
        [Description("普通信息")]
        StaffPost = 11,
        普通信息 = StaffPost,

        [Description("特殊成绩列")]
        特殊成绩列 = 12,

        [Description("成绩列")]
        成绩 = 13,

        [Description("关注标记")]
        FocusFlag = 14,

        [Description("限制班级")]
        LimitXSq = 15
    }
}
