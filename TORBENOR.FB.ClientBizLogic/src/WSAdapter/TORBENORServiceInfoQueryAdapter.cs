/*
 * Wraps the generated ListServiceUrl proxy with failover over an ordered list of query endpoints.
 * Endpoints are tried in order, and the first one returning a non-empty answer is swapped to the
 * front of the caller's list, so later lookups try it first.
 */
using SGLibrary.Extend;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using TORBENOR.FB.ClientCommon.TORBENORServiceInfoQueryRef;
using TORBENOR.FB.Model;
using TORBENOR.FB.Model.AppCommon;



namespace TORBENOR.FB.WSAdapter
{
    /// <summary>
    /// 信息查询接口适配器
    /// </summary>
    public class TORBENORServiceInfoQueryAdapter
    {

        /// <summary>
        /// Keeps a reference to the caller's list, so the reordering below changes that list.
        /// </summary>
        public TORBENORServiceInfoQueryAdapter(IList<string> serviceInfoQueryWSUrl)
        {
            ServiceInfoQueryWSUrl = serviceInfoQueryWSUrl;
            QueryWebService = new TORBENOR.FB.ClientCommon.TORBENORServiceInfoQueryRef.TORBENORServiceInfoQuerySvc();
        }

        /// <summary>
        /// 获取服务接口地址的服务WebService地址
        /// </summary>
        public IList<string> ServiceInfoQueryWSUrl { get; private set; }

        /// <summary>
        /// 获取服务接口地址的服务WebService
        /// </summary>
        public TORBENOR.FB.ClientCommon.TORBENORServiceInfoQueryRef.TORBENORServiceInfoQuerySvc QueryWebService { get; private set; }

        /// <summary>
        /// 枚举服务器地址，直到找到一个有效的地址
        /// </summary>
        /// <param name="clientAppId">应用程序id</param>
        /// <param name="funKey">功能Key，默认为 WebService</param>
        /// <returns></returns>
        public IList<string> TryListServiceUrl(string clientAppId, string funKey)
        {
            // An empty or null answer counts as failure just like an exception. Exceptions are
            // logged and the loop moves on to the next endpoint.
            for (int i = 0; i < ServiceInfoQueryWSUrl.Count; i++)
            {
                string sUrl = ServiceInfoQueryWSUrl[i];
                try
                {
                    // One proxy instance is reused and repointed at each endpoint in turn.
                    QueryWebService.Url = sUrl;
                    string[] result = QueryWebService.ListServiceUrl(clientAppId, funKey);
                    if (result != null && result.Length > 0)
                    {
                        //将获取到的sUrl放到第一的位置
                        if (i > 0)
                        {
                            // Example: with [A, B], if A fails and B answers, the list becomes [B,
                            // A].
                            string first = ServiceInfoQueryWSUrl[0];
                            ServiceInfoQueryWSUrl[0] = sUrl;
                            ServiceInfoQueryWSUrl[i] = first;
                        }
                        return result.ToList();
                    }
                }
                catch (Exception ex)
                {
                    if (TORBENOR.FB.ClientBizLogic.FBClientAppCommon.AppLog != null)
                        TORBENOR.FB.ClientBizLogic.FBClientAppCommon.AppLog.Info("获取服务地址一场, sUrl: " + sUrl + ", 异常信息: " + ex.Message);
                }
            }
            // Reached when every endpoint failed or the list is empty.
            return null;
        }
    }
}
