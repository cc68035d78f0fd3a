namespace TORBENOR.FB.ClientCommon.TORBENORServiceInfoQueryRef
{
    using System.Web.Services;
    using System.Xml.Serialization;    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public delegate void ListServiceUrlCompletedEventHandler(object sender, ListServiceUrlCompletedEventArgs e);
}
