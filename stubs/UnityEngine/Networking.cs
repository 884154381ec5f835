// Stand-in for the Unity engine's WWWForm and UnityEngine.Networking (UnityWebRequest), doing real HTTP
// with HttpClient on a background task; the operation is done once the response or the failure arrives.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	/// <summary>Form fields, sent as application/x-www-form-urlencoded.</summary>
	public class WWWForm
	{
		internal List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value)
		{
			fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}

		public void AddField(string fieldName, int i)
		{
			AddField(fieldName, i.ToString(CultureInfo.InvariantCulture));
		}
	}
}

namespace UnityEngine.Networking
{
	public class UnityWebRequest : IDisposable
	{
		public enum Result
		{
			InProgress,
			Success,
			ConnectionError,
			ProtocolError
		}

		static readonly HttpClient client = new HttpClient();

		HttpMethod method;
		string uri;
		WWWForm form;
		CancellationTokenSource cancel = new CancellationTokenSource();
		UnityWebRequestAsyncOperation operation;
		volatile bool done;
		string failure;
		long code;
		Result outcome = Result.InProgress;

		UnityWebRequest(HttpMethod method, string uri, WWWForm form)
		{
			this.method = method;
			this.uri = uri;
			this.form = form;
			downloadHandler = new DownloadHandler();
		}

		public static UnityWebRequest Post(string uri, WWWForm formData)
		{
			return new UnityWebRequest(HttpMethod.Post, uri, formData ?? new WWWForm());
		}

		public static UnityWebRequest Get(string uri)
		{
			return new UnityWebRequest(HttpMethod.Get, uri, null);
		}

		public DownloadHandler downloadHandler { get; }

		/// <summary>Null on success; the failure's message, or "HTTP 500" for a non-2xx status.</summary>
		public string error
		{
			get { return done ? failure : null; }
		}

		public long responseCode
		{
			get { return done ? code : 0; }
		}

		public Result result
		{
			get { return done ? outcome : Result.InProgress; }
		}

		public bool isDone
		{
			get { return done; }
		}

		public UnityWebRequestAsyncOperation SendWebRequest()
		{
			if (operation != null)
			{
				throw new InvalidOperationException("UnityWebRequest has already been sent; a request can be sent only once");
			}
			operation = new UnityWebRequestAsyncOperation(this);
			Task.Run(Send);
			return operation;
		}

		async Task Send()
		{
			string text = null;
			string message = null;
			long status = 0;
			Result state;
			try
			{
				using (HttpRequestMessage request = new HttpRequestMessage(method, uri))
				{
					if (form != null)
					{
						request.Content = new FormUrlEncodedContent(form.fields);
					}
					using (HttpResponseMessage response = await client.SendAsync(request, cancel.Token))
					{
						status = (long)response.StatusCode;
						text = await response.Content.ReadAsStringAsync(cancel.Token);
						if (response.IsSuccessStatusCode)
						{
							state = Result.Success;
						}
						else
						{
							state = Result.ProtocolError;
							message = "HTTP " + status;
						}
					}
				}
			}
			catch (Exception e)
			{
				state = Result.ConnectionError;
				message = cancel.IsCancellationRequested ? "Request aborted" : e.Message;
			}
			downloadHandler.content = text;
			failure = message;
			code = status;
			outcome = state;
			done = true;
			operation.isDone = true;
		}

		/// <summary>Aborts the request if it is still in flight.</summary>
		public void Dispose()
		{
			cancel.Cancel();
		}
	}

	public class UnityWebRequestAsyncOperation : AsyncOperation
	{
		internal UnityWebRequestAsyncOperation(UnityWebRequest webRequest)
		{
			this.webRequest = webRequest;
		}

		public UnityWebRequest webRequest { get; }
	}

	public class DownloadHandler
	{
		internal volatile string content;

		public string text
		{
			get { return content; }
		}
	}
}
