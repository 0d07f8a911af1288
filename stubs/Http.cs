// Stand-in for the maker's framework: synchronous HTTP (bririlin.unity.io.Http) over HttpClient.
using System;
using System.IO;
using System.Net.Http;

namespace bririlin.unity.io
{
	public static class Http
	{
		private static readonly HttpClient client_ = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
		private static int errorCode_;

		/// <summary>url を GET（post が null でなければ POST）して本文を返す。失敗は IOException。</summary>
		public static byte[] Connect(string url, byte[] post, bool flag)
		{
			HttpResponseMessage res;
			try
			{
				HttpRequestMessage req = new HttpRequestMessage(post == null ? HttpMethod.Get : HttpMethod.Post, url);
				if (post != null)
				{
					req.Content = new ByteArrayContent(post);
					req.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/x-www-form-urlencoded");
				}
				res = client_.Send(req);
			}
			catch (Exception e)
			{
				errorCode_ = -1;
				throw new IOException("connection failed: " + url, e);
			}
			using (res)
			{
				errorCode_ = (int)res.StatusCode;
				if (!res.IsSuccessStatusCode)
				{
					throw new IOException("HTTP " + errorCode_ + ": " + url);
				}
				using (MemoryStream ms = new MemoryStream())
				{
					res.Content.ReadAsStream().CopyTo(ms);
					return ms.ToArray();
				}
			}
		}

		/// <summary>最後の通信の結果: 接続できなければ -1、それ以外は HTTP ステータス</summary>
		public static int GetErrorCode()
		{
			return errorCode_;
		}
	}
}
