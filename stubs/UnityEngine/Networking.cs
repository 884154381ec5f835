// Stand-in for the Unity engine's WWWForm and UnityEngine.Networking (UnityWebRequest), doing real HTTP
// with HttpClient on a background task; the operation is done once the response or the failure arrives.
using System;
using System.Collections.Generic;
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
	}
}

namespace UnityEngine.Networking
{
	public class UnityWebRequest : IDisposable
	{
		/// <summary>
		/// Unity's enum also has DataProcessingError, which this stub never reports; here any
		/// exception, including the cancellation that Dispose causes, gives ConnectionError.
		/// </summary>
		public enum Result
		{
			InProgress,
			Success,
			ConnectionError,
			ProtocolError
		}

		static readonly HttpClient client = new HttpClient();

		string uri;
		WWWForm form;
		CancellationTokenSource cancel = new CancellationTokenSource();
		UnityWebRequestAsyncOperation operation;
		volatile bool done;
		Result outcome = Result.InProgress;

		UnityWebRequest(string uri, WWWForm form)
		{
			this.uri = uri;
			this.form = form;
			downloadHandler = new DownloadHandler();
		}

		public static UnityWebRequest Post(string uri, WWWForm formData)
		{
			return new UnityWebRequest(uri, formData ?? new WWWForm());
		}

		public DownloadHandler downloadHandler { get; }

		public Result result
		{
			get { return done ? outcome : Result.InProgress; }
		}

		public UnityWebRequestAsyncOperation SendWebRequest()
		{
			if (operation != null)
			{
				throw new InvalidOperationException("UnityWebRequest has already been sent; a request can be sent only once");
			}
			operation = new UnityWebRequestAsyncOperation();
			Task.Run(Send);
			return operation;
		}

		async Task Send()
		{
			string text = null;
			Result state;
			try
			{
				using (HttpResponseMessage response = await client.PostAsync(uri, new FormUrlEncodedContent(form.fields), cancel.Token))
				{
					text = await response.Content.ReadAsStringAsync(cancel.Token);
					state = response.IsSuccessStatusCode ? Result.Success : Result.ProtocolError;
				}
			}
			catch (Exception)
			{
				state = Result.ConnectionError;
			}
			downloadHandler.content = text;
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
