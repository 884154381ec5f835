// The game server stand-in's recharge orders, compensation codes and notice board, kept in the same
// server.json: an order waits unpaid until it is reported paid, and a check then gives its gold once; a
// code gives its gold once.
using System.Collections.Generic;

namespace GameServer
{
	public static partial class GameServer
	{
		class Order
		{
			public string orderId;
			public int userid;
			public int goldNum;
			public int needmoney;
			public string prop;
			public string selfOrderNum;
			public string connectOrderNum;
			public bool paid;
			public bool given;
		}

		class Code
		{
			public string code;
			public int gold;
			public int usedBy;
		}

		partial class Store
		{
			public List<Order> orders = new List<Order>();
			public List<Code> codes = new List<Code>();
			public string notice = "";
		}

		sealed partial class Server
		{
			byte[] CreateOrder(Dictionary<string, string> form)
			{
				Order order = new Order();
				order.userid = Int(form, "userid");
				order.goldNum = Int(form, "goldNum");
				order.needmoney = Int(form, "needmoney");
				order.prop = form.GetValueOrDefault("prop", "");
				order.selfOrderNum = form.GetValueOrDefault("selfOrderNum", "");
				order.connectOrderNum = form.GetValueOrDefault("connectOrderNum", "");
				lock (this)
				{
					order.orderId = "W" + (store.orders.Count + 1).ToString("D8");
					store.orders.Add(order);
					Save();
				}
				return Json(w =>
				{
					w.WriteBoolean("pass", true);
					w.WriteStartObject("result");
					w.WriteString("detailInfo", order.prop);
					w.WriteString("orderId", order.orderId);
					w.WriteString("extraInfo", order.needmoney.ToString());
					w.WriteString("cpContextGuoAPi", order.connectOrderNum);
					w.WriteEndObject();
				});
			}

			/// <summary>An order is reported paid (pay_status=1) once, or the game asks whether it is: a paid order's
			/// check gives its gold once. gold is what the user's earlier paid orders gave.</summary>
			byte[] UpdateOrder(Dictionary<string, string> form)
			{
				int userid = Int(form, "userid");
				string orderId = form.GetValueOrDefault("orderId", "");
				bool report = form.GetValueOrDefault("pay_status", "") == "1";
				int gold;
				Order order;
				lock (this)
				{
					order = store.orders.Find(o => o.orderId == orderId && o.userid == userid);
					if (order == null)
					{
						return Refused("no such order");
					}
					if (report ? order.paid : !order.paid || order.given)
					{
						return Refused(order.given ? "order already given" : order.paid ? "order already paid" : "order not paid");
					}
					order.paid = true;
					order.given = !report;
					gold = Gold(userid) - order.goldNum;
					Save();
				}
				return Json(w =>
				{
					w.WriteBoolean("pass", true);
					w.WriteNumber("gold", gold);
					w.WriteNumber("goldNum", order.goldNum);
				});
			}

			/// <summary>A paid order of that gold that the game has not counted in its own orders yet.</summary>
			byte[] FinishOrder(Dictionary<string, string> form)
			{
				int userid = Int(form, "userID");
				int goldNum = Int(form, "goldNum");
				string selfOrderNum = form.GetValueOrDefault("selfOrderNum", "");
				int gold;
				lock (this)
				{
					if (!store.orders.Exists(o => o.userid == userid && o.goldNum == goldNum && o.paid && !selfOrderNum.Contains(o.orderId)))
					{
						return Refused("no paid order");
					}
					gold = Gold(userid);
				}
				return Json(w =>
				{
					w.WriteBoolean("pass", true);
					w.WriteNumber("goldNum", gold);
				});
			}

			/// <summary>The gold the user's paid orders gave.</summary>
			int Gold(int userid)
			{
				int gold = 0;
				foreach (Order o in store.orders.FindAll(o => o.userid == userid && o.paid))
				{
					gold += o.goldNum;
				}
				return gold;
			}

			byte[] VerifyCode(Dictionary<string, string> form)
			{
				int userid = Int(form, "userid");
				string text = form.GetValueOrDefault("code", "");
				Code code;
				lock (this)
				{
					code = store.codes.Find(c => c.code == text);
					if (code == null || code.usedBy != 0)
					{
						return Json(w =>
						{
							w.WriteBoolean("pass", false);
							w.WriteBoolean("used", code != null);
						});
					}
					code.usedBy = userid;
					Save();
				}
				return Json(w =>
				{
					w.WriteBoolean("pass", true);
					w.WriteNumber("gold", code.gold);
				});
			}

			/// <summary>The game reads pass on every answer of these.</summary>
			static byte[] Refused(string message)
			{
				return Json(w =>
				{
					w.WriteBoolean("pass", false);
					w.WriteString("msg", message);
				});
			}

			byte[] Notice(Dictionary<string, string> form)
			{
				string notice;
				lock (this)
				{
					notice = store.notice;
				}
				return Json(w =>
				{
					w.WriteBoolean("pass", true);
					w.WriteString("notice", notice);
				});
			}
		}
	}
}
