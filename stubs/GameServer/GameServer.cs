// Stand-in for the game's ranking server: a small HTTP/1.1 server on the loopback address (TcpListener)
// that answers the game's form posts with JSON and keeps the rankings in dataFolder/server.json.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace GameServer
{
	public static partial class GameServer
	{
		const int MaxHeader = 65536;
		const int MaxBody = 1048576;
		const int MaxListed = 100;

		static readonly object gate = new object();
		static readonly byte[] HeaderEnd = { 13, 10, 13, 10 };
		static readonly JsonSerializerOptions Options = new JsonSerializerOptions { IncludeFields = true, WriteIndented = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
		static readonly JsonWriterOptions Writing = new JsonWriterOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
		static Server running;

		/// <summary>Starts the server once per process and returns its base address, e.g. "http://127.0.0.1:43127".</summary>
		public static string Start(string dataFolder)
		{
			lock (gate)
			{
				if (running == null)
				{
					running = new Server(dataFolder);
				}
				return running.address;
			}
		}

		public static void Stop()
		{
			lock (gate)
			{
				if (running != null)
				{
					running.Stop();
					running = null;
				}
			}
		}

		class Entry
		{
			public int uid;
			public string nickName;
			public int level;
			public int attackLevel;
			public int dayNum;
			public int huntNum;
			public int runNum;
			public int catchNum;
			public int cookNum;
			public int plantNum;
			public int dieNum;
			public long totalScore;
		}

		partial class Store
		{
			public List<Entry> rankings = new List<Entry>();
		}

		sealed class BadField : Exception
		{
			public BadField(string name) : base("bad field " + name)
			{
			}
		}

		sealed partial class Server
		{
			public string address;
			TcpListener listener;
			string file;
			Store store;
			List<Entry> entries;
			bool stopped;

			public Server(string dataFolder)
			{
				Directory.CreateDirectory(dataFolder);
				file = Path.Combine(dataFolder, "server.json");
				store = File.Exists(file) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(file), Options) : new Store();
				entries = store.rankings;
				listener = new TcpListener(IPAddress.Loopback, 0);
				listener.Start();
				address = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port.ToString(CultureInfo.InvariantCulture);
				Task.Run(Accept);
			}

			public void Stop()
			{
				lock (this)
				{
					stopped = true;
				}
				listener.Stop();
			}

			async Task Accept()
			{
				while (true)
				{
					TcpClient client;
					try
					{
						client = await listener.AcceptTcpClientAsync();
					}
					catch (Exception)
					{
						lock (this)
						{
							if (stopped)
							{
								return;
							}
						}
						continue;
					}
					_ = Task.Run(() => Serve(client));
				}
			}

			async Task Serve(TcpClient client)
			{
				using (client)
				using (CancellationTokenSource timeout = new CancellationTokenSource(TimeSpan.FromSeconds(10)))
				{
					try
					{
						await Exchange(client.GetStream(), timeout.Token);
					}
					catch (Exception)
					{
					}
				}
			}

			async Task Exchange(NetworkStream stream, CancellationToken token)
			{
				MemoryStream received = new MemoryStream();
				byte[] chunk = new byte[8192];
				int headerEnd = -1;
				while (headerEnd < 0)
				{
					if (received.Length > MaxHeader)
					{
						await Reply(stream, 431, "Request Header Fields Too Large", Failure("bad request"), token);
						return;
					}
					int n = await stream.ReadAsync(chunk, 0, chunk.Length, token);
					if (n == 0)
					{
						return;
					}
					received.Write(chunk, 0, n);
					headerEnd = received.GetBuffer().AsSpan(0, (int)received.Length).IndexOf(HeaderEnd);
				}
				string[] lines = Encoding.Latin1.GetString(received.GetBuffer(), 0, headerEnd).Split("\r\n");
				string[] start = lines[0].Split(' ');
				if (start.Length != 3 || !start[2].StartsWith("HTTP/1."))
				{
					await Reply(stream, 400, "Bad Request", Failure("bad request"), token);
					return;
				}
				long length = 0;
				bool expectContinue = false;
				for (int i = 1; i < lines.Length; i++)
				{
					int colon = lines[i].IndexOf(':');
					if (colon <= 0)
					{
						await Reply(stream, 400, "Bad Request", Failure("bad request"), token);
						return;
					}
					string name = lines[i].Substring(0, colon).Trim();
					string value = lines[i].Substring(colon + 1).Trim();
					if (name.Equals("Content-Length", StringComparison.OrdinalIgnoreCase))
					{
						if (!long.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out length))
						{
							await Reply(stream, 400, "Bad Request", Failure("bad request"), token);
							return;
						}
					}
					else if (name.Equals("Transfer-Encoding", StringComparison.OrdinalIgnoreCase))
					{
						await Reply(stream, 501, "Not Implemented", Failure("bad request"), token);
						return;
					}
					else if (name.Equals("Expect", StringComparison.OrdinalIgnoreCase) && value.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
					{
						expectContinue = true;
					}
				}
				if (length > MaxBody)
				{
					await Reply(stream, 413, "Content Too Large", Failure("bad request"), token);
					return;
				}
				int bodyStart = headerEnd + HeaderEnd.Length;
				if (expectContinue && received.Length - bodyStart < length)
				{
					byte[] proceed = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
					await stream.WriteAsync(proceed, 0, proceed.Length, token);
				}
				while (received.Length - bodyStart < length)
				{
					int n = await stream.ReadAsync(chunk, 0, chunk.Length, token);
					if (n == 0)
					{
						return;
					}
					received.Write(chunk, 0, n);
				}
				string body = Encoding.UTF8.GetString(received.GetBuffer(), bodyStart, (int)length);
				string path = start[1];
				int query = path.IndexOf('?');
				if (query >= 0)
				{
					path = path.Substring(0, query);
				}
				byte[] answer;
				int status = 200;
				try
				{
					answer = Answer(path, ParseForm(body));
				}
				catch (Exception e)
				{
					status = 500;
					answer = Failure(e.Message);
				}
				await Reply(stream, status, status == 200 ? "OK" : "Internal Server Error", answer, token);
			}

			static async Task Reply(NetworkStream stream, int status, string reason, byte[] json, CancellationToken token)
			{
				string head = "HTTP/1.1 " + status.ToString(CultureInfo.InvariantCulture) + " " + reason + "\r\n"
					+ "Content-Type: application/json\r\n"
					+ "Content-Length: " + json.Length.ToString(CultureInfo.InvariantCulture) + "\r\n"
					+ "Connection: close\r\n\r\n";
				byte[] bytes = Encoding.ASCII.GetBytes(head);
				await stream.WriteAsync(bytes, 0, bytes.Length, token);
				await stream.WriteAsync(json, 0, json.Length, token);
				await stream.FlushAsync(token);
			}

			static Dictionary<string, string> ParseForm(string body)
			{
				Dictionary<string, string> form = new Dictionary<string, string>();
				foreach (string pair in body.Split('&', StringSplitOptions.RemoveEmptyEntries))
				{
					int eq = pair.IndexOf('=');
					string name = eq < 0 ? pair : pair.Substring(0, eq);
					string value = eq < 0 ? "" : pair.Substring(eq + 1);
					form[WebUtility.UrlDecode(name)] = WebUtility.UrlDecode(value);
				}
				return form;
			}

			byte[] Answer(string path, Dictionary<string, string> form)
			{
				try
				{
					switch (path)
					{
						case "/f_upload_ranking":
							return Upload(form);
						case "/f_ranking_list":
							return List(form);
						case "/f_ranking_detail":
							return Detail(form);
						case "/f_backup_info":
							return BackupInfo(form);
						case "/f_backup_submit":
							return SubmitBackup(form);
						case "/f_backup_detail":
							return SubmitBackupDetail(form);
						case "/f_backup_apply":
							return ApplyBackup(form);
						case "/f_backup_import":
							return ImportBackup(form);
						case "/f_backup_cancel":
							return CancelImport(form);
						case "/f_register":
							return Register(form);
						case "/f_login":
							return Login(form);
						case "/f_mail_forget":
							return MailForget(form);
						case "/f_mail_bind":
							return MailBind(form);
						case "/f_update_account":
							return UpdateAccount(form);
						case "/f_create_wait_order":
						case "/f_create_new_wait_order":
							return CreateOrder(form);
						case "/f_update_wait_order_status":
							return UpdateOrder(form);
						case "/f_create_finish_order":
							return FinishOrder(form);
						case "/f_verify_code":
							return VerifyCode(form);
						case "/f_get_notice":
							return Notice(form);
						default:
							return Failure("unknown path");
					}
				}
				catch (BadField e)
				{
					return Failure(e.Message);
				}
			}

			byte[] Upload(Dictionary<string, string> form)
			{
				Entry entry = new Entry();
				entry.uid = Int(form, "uid");
				string nickName;
				entry.nickName = form.TryGetValue("nickName", out nickName) ? nickName : "";
				entry.level = Int(form, "level");
				entry.dayNum = Int(form, "dayNum");
				entry.huntNum = Int(form, "huntNum");
				entry.runNum = Int(form, "runNum");
				entry.catchNum = Int(form, "catchNum");
				entry.cookNum = Int(form, "cookNum");
				entry.plantNum = Int(form, "plantNum");
				entry.dieNum = Int(form, "dieNum");
				entry.attackLevel = Int(form, "attackLevel");
				entry.totalScore = entry.dayNum * 100L + entry.huntNum * 10L + entry.catchNum * 10L + entry.cookNum * 5L + entry.plantNum * 5L - entry.dieNum * 20L;
				int place;
				lock (this)
				{
					if (stopped)
					{
						throw new InvalidOperationException("server stopped");
					}
					int old = entries.FindIndex(e => e.level == entry.level && e.uid == entry.uid);
					if (old < 0)
					{
						entries.Add(entry);
					}
					else if (Compare(entry, entries[old]) < 0)
					{
						entries[old] = entry;
					}
					Save();
					place = Ranked(entry.level).FindIndex(e => e.uid == entry.uid) + 1;
				}
				return Json(w => w.WriteNumber("ranking", place));
			}

			byte[] List(Dictionary<string, string> form)
			{
				List<Entry> ranked;
				int mine = Find(form, out ranked);
				return Json(w =>
				{
					w.WriteStartObject("data");
					if (mine < 0)
					{
						w.WriteNull("myRanking");
					}
					else
					{
						w.WritePropertyName("myRanking");
						Write(w, ranked[mine], mine + 1);
					}
					w.WriteStartArray("totalRanking");
					for (int i = 0; i < ranked.Count && i < MaxListed; i++)
					{
						Write(w, ranked[i], i + 1);
					}
					w.WriteEndArray();
					w.WriteEndObject();
				});
			}

			byte[] Detail(Dictionary<string, string> form)
			{
				List<Entry> ranked;
				int mine = Find(form, out ranked);
				if (mine < 0)
				{
					return Failure("no such player");
				}
				return Json(w =>
				{
					w.WritePropertyName("data");
					Write(w, ranked[mine], mine + 1);
				});
			}

			/// <summary>The form's level ranked, and the index in it of the form's uid (-1 if absent).</summary>
			int Find(Dictionary<string, string> form, out List<Entry> ranked)
			{
				int level = Int(form, "level");
				int uid = Int(form, "uid");
				lock (this)
				{
					ranked = Ranked(level);
				}
				return ranked.FindIndex(e => e.uid == uid);
			}

			/// <summary>The level's entries, best first; ties go to the lower uid.</summary>
			List<Entry> Ranked(int level)
			{
				List<Entry> ranked = entries.FindAll(e => e.level == level);
				ranked.Sort((a, b) =>
				{
					int c = Compare(a, b);
					return c != 0 ? c : a.uid.CompareTo(b.uid);
				});
				return ranked;
			}

			/// <summary>Negative when a is the better result: more days, then the higher total score.</summary>
			static int Compare(Entry a, Entry b)
			{
				if (a.dayNum != b.dayNum)
				{
					return b.dayNum.CompareTo(a.dayNum);
				}
				return b.totalScore.CompareTo(a.totalScore);
			}

			void Save()
			{
				string temp = file + ".tmp";
				File.WriteAllText(temp, JsonSerializer.Serialize(store, Options));
				File.Move(temp, file, true);
			}

			static int Int(Dictionary<string, string> form, string name)
			{
				string text;
				int value;
				if (!form.TryGetValue(name, out text) || !int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
				{
					throw new BadField(name);
				}
				return value;
			}

			static void Write(Utf8JsonWriter w, Entry e, int place)
			{
				w.WriteStartObject();
				w.WriteNumber("ranking", place);
				w.WriteNumber("uid", e.uid);
				w.WriteString("nickName", e.nickName);
				w.WriteNumber("level", e.level);
				w.WriteNumber("attackLevel", e.attackLevel);
				w.WriteNumber("dayNum", e.dayNum);
				w.WriteNumber("huntNum", e.huntNum);
				w.WriteNumber("runNum", e.runNum);
				w.WriteNumber("catchNum", e.catchNum);
				w.WriteNumber("cookNum", e.cookNum);
				w.WriteNumber("plantNum", e.plantNum);
				w.WriteNumber("dieNum", e.dieNum);
				w.WriteNumber("totalScore", e.totalScore);
				w.WriteEndObject();
			}

			static byte[] Failure(string message)
			{
				using (MemoryStream ms = new MemoryStream())
				{
					using (Utf8JsonWriter w = new Utf8JsonWriter(ms, Writing))
					{
						w.WriteStartObject();
						w.WriteNumber("code", 1);
						w.WriteString("msg", message);
						w.WriteEndObject();
					}
					return ms.ToArray();
				}
			}

			static byte[] Json(Action<Utf8JsonWriter> fields)
			{
				using (MemoryStream ms = new MemoryStream())
				{
					using (Utf8JsonWriter w = new Utf8JsonWriter(ms, Writing))
					{
						w.WriteStartObject();
						w.WriteNumber("code", 0);
						fields(w);
						w.WriteEndObject();
					}
					return ms.ToArray();
				}
			}
		}
	}
}
