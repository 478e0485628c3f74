/*
 * Defines the contract for an OAuth client: the read-only access token, token type, client ID and
 * host, plus formatting an authorization value, judging whether an exception is retryable and
 * creating an HttpWebRequest.
 */
using System;
using System.Net;

namespace Authentication
{
    internal interface IOAuthClient
    {
        /// <summary>
        /// 认证令牌
        /// </summary>
        string AccessToken
        {
            get;
        }

        /// <summary>
        /// 通过此客户ID连接
        /// </summary>
        string ClientId
        {
            get;
        }

        /// <summary>
        /// 认证令牌类型
        /// </summary>
        string TokenType
        {
            get;
        }

        /// <summary>
        /// 认证主机地址
        /// </summary>
        string Host
        {
            get;
        }

        string FormatAuthorization(string value);

        bool IsRetryable(Exception ex);

        HttpWebRequest CreateRequest(string httpMethod, Uri requestUri);
    }
}
