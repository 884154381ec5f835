/*
 * Holds Laola's speech lines and shows one on request. Awake builds a table from each talk type to
 * an array of line groups. LaolaTalk remaps some hunger and thirst types by map area, drops a few
 * while Laola sits, and picks a random group and line, or the language entry for English.
 * StartLaolaTask then shows the line as an npc quip 1.5 seconds later. Calls in a row each start
 * their own delayed coroutine, so nothing queues or merges them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LaolaTalkEnity : MonoBehaviour
{
	/// <summary>
	/// Talk type to groups; every group here holds exactly one line, so a line's chance is set by
	/// the number of groups for its type.
	/// </summary>
	private Dictionary<DeyeTalkType, string[][]> laolaTalks;

	private int count;

	private Dictionary<DeyeTalkType, List<int>> hasTalks;

	/// <summary>
	/// Dictionary.Add throws on a repeated key, so each talk type can be registered once; a type
	/// never added makes the lookup in LaolaTalk throw.
	/// </summary>
	private void Awake()
	{
		this.laolaTalks = new Dictionary<DeyeTalkType, string[][]>();
		string[][] value = new string[][]
		{
			new string[]
			{
				"拉拉的头晕晕的。"
			},
			new string[]
			{
				"拉拉觉得皮肤被晒的有点难受。"
			},
			new string[]
			{
				"拉拉的嘴巴有点干。"
			},
			new string[]
			{
				"拉拉的肚子咕噜噜的叫着。"
			},
			new string[]
			{
				"拉拉身上很冷。"
			}
		};
		// Difang0 to Difang3 each get five groups, so each line has a one in five chance.
		this.laolaTalks.Add(DeyeTalkType.Difang0, value);
		value = new string[][]
		{
			new string[]
			{
				"拉拉感觉晕乎乎的。"
			},
			new string[]
			{
				"拉拉的皮肤微微泛红。"
			},
			new string[]
			{
				"拉拉感觉自己快渴死了。"
			},
			new string[]
			{
				"拉拉饿的肚子直叫唤。"
			},
			new string[]
			{
				"拉拉的身体冷冰冰的。"
			}
		};
		this.laolaTalks.Add(DeyeTalkType.Difang1, value);
		value = new string[][]
		{
			new string[]
			{
				"拉拉脸上满是汗珠，感觉又热又晕。"
			},
			new string[]
			{
				"拉拉的皮肤被晒得通红。"
			},
			new string[]
			{
				"拉拉感觉嗓子冒烟了。"
			},
			new string[]
			{
				"拉拉已经饿得两眼冒金星了。"
			},
			new string[]
			{
				"拉拉快冻得打哆嗦了。"
			}
		};
		this.laolaTalks.Add(DeyeTalkType.Difang2, value);
		value = new string[][]
		{
			new string[]
			{
				"拉拉感觉头快烧着了。"
			},
			new string[]
			{
				"拉拉快要被烤干啦！"
			},
			new string[]
			{
				"好渴呀，喝完水死了算了！"
			},
			new string[]
			{
				"好饿呀，吃完饭还死了算了！"
			},
			new string[]
			{
				"拉拉快要变成冰棍啦！"
			}
		};
		this.laolaTalks.Add(DeyeTalkType.Difang3, value);
		value = new string[][]
		{
			new string[]
			{
				"哈哈哈哈，准备好被你老公宠爱吧"
			},
			new string[]
			{
				"要当妈咪了，真是有点可怕呢。"
			},
			new string[]
			{
				"诶，肚子好紧。"
			}
		};
		// HoldLaola has three groups and Win four.
		this.laolaTalks.Add(DeyeTalkType.HoldLaola, value);
		value = new string[][]
		{
			new string[]
			{
				"我们生一堆孩子吧！"
			},
			new string[]
			{
				"好，下一次，生40个！"
			},
			new string[]
			{
				"先把眼前的热解决了吧。"
			},
			new string[]
			{
				"活着真好呀，哈哈哈哈哈。"
			}
		};
		this.laolaTalks.Add(DeyeTalkType.Win, value);
		value = new string[][]
		{
			new string[]
			{
				"我要去打猎！"
			},
			new string[]
			{
				"加加加加，屈服于他的钻戒了！"
			},
			new string[]
			{
				"可以！"
			}
		};
		this.laolaTalks.Add(DeyeTalkType.HavingNormalFood, value);
		value = new string[][]
		{
			new string[]
			{
				"好耶，火腿！"
			},
			new string[]
			{
				"加加加加，屈服于他的金子了！"
			},
			new string[]
			{
				"好耶，火腿！"
			}
		};
		// The first and third groups hold the same line, so that line comes up two times in three.
		this.laolaTalks.Add(DeyeTalkType.HavingDriveFood, value);
		value = new string[][]
		{
			new string[]
			{
				"唰唰唰"
			},
			new string[]
			{
				"嘿嘿嘿"
			},
			new string[]
			{
				"咯咯咯"
			},
			new string[]
			{
				"切切切"
			},
			new string[]
			{
				"汪汪汪"
			}
		};
		this.laolaTalks.Add(DeyeTalkType.HavingMoney, value);
		value = new string[][]
		{
			new string[]
			{
				"野兽又来闹事了！"
			},
			new string[]
			{
				"别担心，我会保护你的！"
			},
			new string[]
			{
				"怎么办，东西好少！"
			},
			new string[]
			{
				"交给我吧，跟我来！"
			}
		};
		this.laolaTalks.Add(DeyeTalkType.Live, value);
		value = new string[][]
		{
			new string[]
			{
				"帅死人了，我的男人！"
			},
			new string[]
			{
				"你没事吧，东西有些不够..."
			},
			new string[]
			{
				"继续往前，前面食物不少！"
			},
			new string[]
			{
				"嘿嘿，有野兽，先离开这儿！"
			},
			new string[]
			{
				"你就是传说中的野人？厉害了啊..."
			},
			new string[]
			{
				"跟着这个老婆走，领你上高速！"
			},
			new string[]
			{
				"嘿嘿，这个看上去很好吃啊"
			},
			new string[]
			{
				"我想生1000个孩子连起来踢球..."
			}
		};
		// NPCEnter has eight groups, one in eight per line.
		this.laolaTalks.Add(DeyeTalkType.NPCEnter, value);
		value = new string[][]
		{
			new string[]
			{
				"150太多了..."
			},
			new string[]
			{
				"翅膀不够硬啊..."
			},
			new string[]
			{
				"OOXX网有逆位！"
			},
			new string[]
			{
				"嘿嘿，瑞塔现在不爽！"
			},
			new string[]
			{
				"找不来妹，恐怖如斯.."
			},
			new string[]
			{
				"吓死我了，逃吧！"
			},
			new string[]
			{
				"打不过啊..."
			},
			new string[]
			{
				"装逼被火烧..."
			},
			new string[]
			{
				"嘡当！"
			},
			new string[]
			{
				"别锤我脑袋！"
			},
			new string[]
			{
				"衰死我了..."
			},
			new string[]
			{
				"以后就靠你了..."
			},
			new string[]
			{
				"就靠你们了..."
			},
			new string[]
			{
				"缒屎..."
			},
			new string[]
			{
				"迷惘ing.."
			}
		};
		// NPCDie has fifteen groups, BHuanqiu sixteen, AHuanqiu four and FHuanqiu nine.
		this.laolaTalks.Add(DeyeTalkType.NPCDie, value);
		value = new string[][]
		{
			new string[]
			{
				"..."
			},
			new string[]
			{
				"我还活着"
			},
			new string[]
			{
				"有来有回"
			},
			new string[]
			{
				"你们谁会煮..."
			},
			new string[]
			{
				"开部落..."
			},
			new string[]
			{
				"老公腹一下..."
			},
			new string[]
			{
				"我想要这个..."
			},
			new string[]
			{
				"谈恋爱..."
			},
			new string[]
			{
				"这是一款轻策略..."
			},
			new string[]
			{
				"活着真好..."
			},
			new string[]
			{
				"让我睡会..."
			},
			new string[]
			{
				"我是大聪明"
			},
			new string[]
			{
				"进化结束..."
			},
			new string[]
			{
				"激活吧..."
			},
			new string[]
			{
				"我死啦..."
			},
			new string[]
			{
				"嗑多了..."
			}
		};
		this.laolaTalks.Add(DeyeTalkType.BHuanqiu, value);
		value = new string[][]
		{
			new string[]
			{
				"不玩啦..."
			},
			new string[]
			{
				"要出去逛逛啦"
			},
			new string[]
			{
				"新探索挑战..."
			},
			new string[]
			{
				"要去寻找巨物..."
			}
		};
		this.laolaTalks.Add(DeyeTalkType.AHuanqiu, value);
		value = new string[][]
		{
			new string[]
			{
				"咖啡不够昂..."
			},
			new string[]
			{
				"开始新生活..."
			},
			new string[]
			{
				"开始新剧情..."
			},
			new string[]
			{
				"我得试试他..."
			},
			new string[]
			{
				"我很聪明..."
			},
			new string[]
			{
				"LOLI TOT."
			},
			new string[]
			{
				"我等时代都饿了..."
			},
			new string[]
			{
				"很久没X了..."
			},
			new string[]
			{
				"炎毁奶狗..."
			}
		};
		this.laolaTalks.Add(DeyeTalkType.FHuanqiu, value);
		// From here on, every type except RanEat0 and RanDrink0 gets a single one-line group, so
		// its spoken text is fixed.
		DeyeTalkType key = DeyeTalkType.Wakeup;
		string[] values = new string[]
		{
			"唔..."
		};
		value = new string[][]
		{
			values
		};
		this.laolaTalks.Add(key, value);
		// Wakeup and LowOxygen are also the types LaolaTalk remaps hunger and thirst types to by
		// area.
		key = DeyeTalkType.LowOxygen;
		values = new string[]
		{
			"好晕啊..."
		};
		value = new string[][]
		{
			values
		};
		this.laolaTalks.Add(key, value);
		key = DeyeTalkType.Eat;
		values = new string[]
		{
			"真好吃！"
		};
		value = new string[][]
		{
			values
		};
		this.laolaTalks.Add(key, value);
		key = DeyeTalkType.ZiYuanCollect;
		values = new string[]
		{
			"都拿回去吧。"
		};
		value = new string[][]
		{
			values
		};
		this.laolaTalks.Add(key, value);
		key = DeyeTalkType.Drink;
		values = new string[]
		{
			"正解。"
		};
		value = new string[][]
		{
			values
		};
		this.laolaTalks.Add(key, value);
		key = DeyeTalkType.AddFireWood;
		values = new string[]
		{
			"要解决热的问题就找点火的东西吧。"
		};
		value = new string[][]
		{
			values
		};
		this.laolaTalks.Add(key, value);
		key = DeyeTalkType.DieWater3;
		values = new string[]
		{
			"我现在有点冷。"
		};
		value = new string[][]
		{
			values
		};
		this.laolaTalks.Add(key, value);
		key = DeyeTalkType.DieWater1;
		values = new string[]
		{
			"有点渴。"
		};
		value = new string[][]
		{
			values
		};
		this.laolaTalks.Add(key, value);
		key = DeyeTalkType.DieWater2;
		values = new string[]
		{
			"好渴好渴 ..."
		};
		value = new string[][]
		{
			values
		};
		this.laolaTalks.Add(key, value);
		key = DeyeTalkType.DieWater0;
		values = new string[]
		{
			"O.o"
		};
		value = new string[][]
		{
			values
		};
		this.laolaTalks.Add(key, value);
		key = DeyeTalkType.DieEat1;
		values = new string[]
		{
			"肚子饿了。"
		};
		value = new string[][]
		{
			values
		};
		this.laolaTalks.Add(key, value);
		key = DeyeTalkType.DieEat2;
		values = new string[]
		{
			"饿了 ..."
		};
		value = new string[][]
		{
			values
		};
		this.laolaTalks.Add(key, value);
		key = DeyeTalkType.DieEat3;
		values = new string[]
		{
			"我现在有点热。"
		};
		value = new string[][]
		{
			values
		};
		this.laolaTalks.Add(key, value);
		key = DeyeTalkType.DieEat0;
		values = new string[]
		{
			"O.o"
		};
		value = new string[][]
		{
			values
		};
		this.laolaTalks.Add(key, value);
		key = DeyeTalkType.RanEat1;
		values = new string[]
		{
			"鸡蛋！"
		};
		value = new string[][]
		{
			values
		};
		this.laolaTalks.Add(key, value);
		key = DeyeTalkType.RanDrink1;
		values = new string[]
		{
			"汤汤！"
		};
		value = new string[][]
		{
			values
		};
		this.laolaTalks.Add(key, value);
		// RanEat0 and RanDrink0 get three groups each.
		key = DeyeTalkType.RanEat0;
		value = new string[][]
		{
			new string[]
			{
				"嗷呜！"
			},
			new string[]
			{
				"唔..."
			},
			new string[]
			{
				"这个很好吃呢。"
			}
		};
		this.laolaTalks.Add(key, value);
		key = DeyeTalkType.RanDrink0;
		value = new string[][]
		{
			new string[]
			{
				"嗷呜！"
			},
			new string[]
			{
				"唔..."
			},
			new string[]
			{
				"这个很好喝呢。"
			}
		};
		this.laolaTalks.Add(key, value);
		key = DeyeTalkType.RanDie;
		values = new string[]
		{
			"野兽！"
		};
		value = new string[][]
		{
			values
		};
		this.laolaTalks.Add(key, value);
		key = DeyeTalkType.Follow;
		values = new string[]
		{
			"好好好。"
		};
		value = new string[][]
		{
			values
		};
		this.laolaTalks.Add(key, value);
		key = DeyeTalkType.ZiYuanEnough;
		values = new string[]
		{
			"已经够啦。"
		};
		value = new string[][]
		{
			values
		};
		this.laolaTalks.Add(key, value);
		key = DeyeTalkType.ZiYuanEnough2;
		values = new string[]
		{
			"装不下。"
		};
		value = new string[][]
		{
			values
		};
		this.laolaTalks.Add(key, value);
		key = DeyeTalkType.EatDriveFood;
		values = new string[]
		{
			"这个吃了好像不会变得口渴。"
		};
		value = new string[][]
		{
			values
		};
		this.laolaTalks.Add(key, value);
		key = DeyeTalkType.DrinkDriveFood;
		values = new string[]
		{
			"这个喝了好像不会变得饿。"
		};
		value = new string[][]
		{
			values
		};
		this.laolaTalks.Add(key, value);
		key = DeyeTalkType.HotDriveFood;
		values = new string[]
		{
			"这个烤着吃会更好吃呢。"
		};
		value = new string[][]
		{
			values
		};
		this.laolaTalks.Add(key, value);
		key = DeyeTalkType.HasHungRan;
		values = new string[]
		{
			"野兽！"
		};
		value = new string[][]
		{
			values
		};
		this.laolaTalks.Add(key, value);
		key = DeyeTalkType.GetSuixing;
		values = new string[]
		{
			"随行"
		};
		value = new string[][]
		{
			values
		};
		this.laolaTalks.Add(key, value);
		key = DeyeTalkType.Shuijiao;
		values = new string[]
		{
			"晚安！"
		};
		value = new string[][]
		{
			values
		};
		this.laolaTalks.Add(key, value);
	}

	/// <summary>
	/// talkType must be a key added in Awake, since the lookup below uses the indexer.
	/// </summary>
	public void LaolaTalk(DeyeTalkType talkType)
	{
		// The remap runs before the sitting check, so in the maoxian area an EatDriveFood while
		// sitting becomes Wakeup and is spoken, not dropped. Areas other than maoxian and jiaoliu
		// keep the type.
		if (talkType == DeyeTalkType.DieEat1 || talkType == DeyeTalkType.DieEat2 || talkType == DeyeTalkType.EatDriveFood || talkType == DeyeTalkType.DrinkDriveFood || talkType == DeyeTalkType.HotDriveFood || talkType == DeyeTalkType.DieWater1 || talkType == DeyeTalkType.DieWater2 || talkType == DeyeTalkType.DieWater3)
		{
			if (MonsterMap.instance.GetCurrentArea() == MonsterMap.BigAreas.maoxian)
			{
				talkType = DeyeTalkType.Wakeup;
			}
			else if (MonsterMap.instance.GetCurrentArea() == MonsterMap.BigAreas.jiaoliu)
			{
				talkType = DeyeTalkType.LowOxygen;
			}
		}
		// While Laola sits, these food and drink types say nothing.
		if ((talkType == DeyeTalkType.DieEat0 || talkType == DeyeTalkType.EatDriveFood || talkType == DeyeTalkType.DrinkDriveFood || talkType == DeyeTalkType.HotDriveFood || talkType == DeyeTalkType.DieWater0) && LaolaPlayer.instance.isSit)
		{
			return;
		}
		// The group is drawn even when the English branch then ignores it.
		string[] lineGroup = this.laolaTalks[talkType][UnityEngine.Random.Range(0, this.laolaTalks[talkType].Length)];
		string line;
		// For English, the Lang table's line of the talk type, except for the follow and collect
		// types. Only otherwise is the line picked from this table used.
		if (LangManager.instance.GetCurrentLang() == Language.English && talkType != DeyeTalkType.Follow && talkType != DeyeTalkType.GetSuixing && talkType != DeyeTalkType.ZiYuanCollect && talkType != DeyeTalkType.ZiYuanEnough && talkType != DeyeTalkType.ZiYuanEnough2)
		{
			line = LangManager.instance.GetContent(talkType.ToString());
		}
		else
		{
			line = lineGroup[UnityEngine.Random.Range(0, lineGroup.Length)];
		}
		// Each call starts its own coroutine.
		base.StartCoroutine(this.StartLaolaTask(line, 1.5f));
	}

	/// <summary>
	/// Shows the text after waitTime seconds with the npc tag; deactivating or destroying this
	/// GameObject before then drops the line, since coroutines stop with it.
	/// </summary>
	private IEnumerator StartLaolaTask(string text, float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		string quipTags = "npc";
		QuipSaid.instance.ShowText(text, 1, 0.1f, null, true, 1.8f, quipTags);
		yield break;
	}
}
