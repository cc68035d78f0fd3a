namespace TORBENOR.FB.ClientUI
{
    /// <summary>
    /// How ClassDivFrm is opened. Names that mean the same option share a value, and the order
    /// matters: options above New reload the saved solution, Edit up to (not including) TORBENOR
    /// read the local student package, and options up to ExchangeClassSubmit (or EditExportDef)
    /// offer clearing and the pinyin definitions on the import step. CreateRandom is a new
    /// division like New, divided at random rather than balanced by score.
    /// </summary>
    public enum FBOptions
    {
        /// <summary>随机分班 (a new master, divided at random)</summary>
        CreateRandom = -1,

        /// <summary>新建分班 (a new master, nothing saved yet)</summary>
        New = 0,
        CreateNewFBSln = New,
        新建分班 = New,

        /// <summary>重新分班 (reopen a saved division)</summary>
        Edit = 1,
        RedivideFBSln = Edit,
        修改分班 = Edit,

        /// <summary>导出分班结果 (review and export only)</summary>
        EditReDiv = 2,
        ResultExport = EditReDiv,
        导出结果 = EditReDiv,

        ExchangeClassSubmit = 3,
        ExchangeClassShow = 4,
        EditExportDef = 5,

        /// <summary>a solution already on the server, rank-based division</summary>
        TORBENOR = 6,
    }
}
