/*
 * Plain data holder pairing a DtTSFBSolution with a boolean flag and error text, with no logic.
 */
using TORBENOR.FB.Model;

namespace TORBENOR.FB.ClientUI.Business
{
    public class ConvertToFBSolutionResult
    {
        public DtTSFBSolution Value { get; set; }

        public bool HasRegisterId { get; set; }

        public string ErrInfo { get; set; }
    }
}
