/*
 * Runs the minimap. It keeps one icon per tag in icons, a MapThing per tag in thingList and one
 * icon per attacking home in animalList. Every frame it turns world x and z positions into
 * anchored positions. Found or built things register an icon and a MapThing. ReCountMapThingPos
 * copies each linked object's world position onto its MapThing's mapPos; it runs half a second
 * after start, from Update every 20 seconds and from other callers. Update also places and turns
 * the player marker, picks the attack sprite and drops destroyed attack entries. Icons without a
 * usable position are moved to (-1481, -896), which later checks treat as hidden.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MapManager : MonoBehaviour
{
	private void Awake()
	{
		MapManager.instance = this;
		GameData.instance.mapManager = this;
		this.myWidth = Screen.width;
		this.myHeight = Screen.height;
		this.rect = this.myPosIcon.GetComponent<RectTransform>();
		Vector2 a = new Vector2(0f, 0f);
		Vector2 anchorMin = this.rect.anchorMin;
		Rect rect = this.rect.rect;
		// Places the marker from its own rect. With anchorMin (0,0), size (10,10) and width 10,
		// the result is (0+5)*10, giving (50, 50).
		this.rect.anchoredPosition = (a + (anchorMin + rect.size / 2f)) * this.rect.sizeDelta.x;
	}

	private void Start()
	{
		// The coroutine is started by its name as text, so renaming StartLazyRunMapCamera stops it
		// from running.
		base.StartCoroutine("StartLazyRunMapCamera");
	}

	private void Update()
	{
		if (GameData.instance.mapManager.thingList == null)
		{
			return;
		}
		foreach (string key in this.icons.Keys)
		{
			ItemShowIcon itemShowIcon = this.icons[key];
			MapThing mapThing = GameData.instance.mapManager.thingList.Find((MapThing p) => p.goodTag == key);
			RectTransform rectTransform = itemShowIcon.transform as RectTransform;
			// With no record, mapPos or linked object, the icon is parked and any icon whose name
			// contains yingdi is deactivated. An inactive linked object also parks the icon, but
			// it reactivates a yingdi icon.
			if (mapThing != null && mapThing.mapPos != null && mapThing.scriptGameObj != null)
			{
				if (mapThing.scriptGameObj.active == false)
				{
					rectTransform.anchoredPosition = new Vector2(-1481f, -896f);
					if (rectTransform.name.Contains("yingdi") && !rectTransform.gameObject.active)
					{
						rectTransform.gameObject.SetActive(true);
					}
				}
				else
				{
					// World x and z are divided by 2048 and scaled by half the room beside the
					// icon, measured on the marker's rect with W = rect.sizeDelta.x. Take
					// anchorMin (0,0), size (10,10), W 10 and icon width 6. A world x of 1024
					// gives v.x 0.5, and x = (0 + 5 + 0.5*4/2)*10 = 60.
					Vector2 v = new Vector2(mapThing.mapPos.position.x / 2048f, mapThing.mapPos.position.z / 2048f);
					Vector2 a = new Vector2(0f, 0f);
					Vector2 anchorMin = this.rect.anchorMin;
					Rect rect = this.rect.rect;
					rectTransform.anchoredPosition = (a + (anchorMin + rect.size / 2f + v * (this.rect.sizeDelta.x - rectTransform.sizeDelta.x) / 2f)) * this.rect.sizeDelta.x;
				}
			}
			else
			{
				rectTransform.anchoredPosition = new Vector2(-1481f, -896f);
				if (rectTransform.name.Contains("yingdi"))
				{
					rectTransform.gameObject.SetActive(false);
				}
			}
		}
		foreach (AnimalMap animalMap in this.animalList.Values)
		{
			// An animal shows only while it exists, is active and attacks the player's home;
			// otherwise its icon is parked.
			if (animalMap.animal && animalMap.animal.gameObject.activeSelf && animalMap.attackHome == GameData.playerHome)
			{
				Vector2 v = new Vector2(animalMap.animal.transform.position.x / 2048f, animalMap.animal.transform.position.z / 2048f);
				Vector2 a = new Vector2(0f, 0f);
				Vector2 anchorMin = this.rect.anchorMin;
				Rect rect = this.rect.rect;
				animalMap.animalIcon.anchoredPosition = (a + (anchorMin + rect.size / 2f + v * (this.rect.sizeDelta.x - animalMap.animalIcon.sizeDelta.x) / 2f)) * this.rect.sizeDelta.x;
			}
			else
			{
				animalMap.animalIcon.anchoredPosition = new Vector2(-1481f, -896f);
			}
		}
		this.playerPosition = GameData.instance.playerObj.transform.localPosition;
		Vector2 playerMapPos = new Vector2(this.playerPosition.x / 2048f, this.playerPosition.z / 2048f);
		Vector2 playerOffset = new Vector2(0f, 0f);
		Vector2 playerAnchorMin = this.rect.anchorMin;
		Rect playerRect = this.rect.rect;
		this.myPosIcon.anchoredPosition = (playerOffset + (playerAnchorMin + playerRect.size / 2f + playerMapPos * (this.rect.sizeDelta.x - this.myPosIcon.sizeDelta.x) / 2f)) * this.rect.sizeDelta.x;
		// Marker z rotation is the sum of the two y angles: 90 and 45 give 135.
		this.myPosIcon.rotation = Quaternion.Euler(0f, 0f, GameData.homeDirection.localEulerAngles.y + GameData.playerDirection.localEulerAngles.y);
		RectTransform iconRect = this.animalAttackIcon.transform as RectTransform;
		// No attack sprite is shown when the hidden home is the player's own, is null, or its
		// attack floor differs from animalInBtnFloorNum. Otherwise animalAttackStart must be
		// integer text: 100 picks hard, 20 simple and anything else middle.
		if (GameData.hidingHome != GameData.playerHome)
		{
			if (GameData.hidingHome == null || GameData.instance.getHomeInfo(GameData.hidingHome).animalAttackFloor != GameData.animalInBtnFloorNum)
			{
				this.animalAttackIcon.sprite = this.animalAttackNoSprite;
			}
			else
			{
				int num = int.Parse(GameData.instance.getHomeInfo(GameData.hidingHome).animalAttackStart);
				if (num == 100)
				{
					this.animalAttackIcon.sprite = this.animalAttackHardSprite;
				}
				else if (num == 20)
				{
					this.animalAttackIcon.sprite = this.animalAttackSimpleSprite;
				}
				else
				{
					this.animalAttackIcon.sprite = this.animalAttackMiddleSprite;
				}
			}
		}
		else
		{
			this.animalAttackIcon.sprite = this.animalAttackNoSprite;
		}
		// Destroyed entries are collected and removed after the loop, since removing keys while
		// enumerating a Dictionary throws.
		List<string> removeKeys = new List<string>();
		foreach (string key in GameData.instance.mapManager.animalAttackItem.Keys)
		{
			GameObject attackItem = GameData.instance.mapManager.animalAttackItem[key];
			if (attackItem)
			{
				if (this.icons.ContainsKey(key))
				{
					iconRect = (this.icons[key].transform as RectTransform);
					// An icon sitting at the parked position is deactivated; any other is
					// activated.
					if (iconRect.anchoredPosition != new Vector2(-1481f, -896f))
					{
						if (!iconRect.gameObject.active)
						{
							iconRect.gameObject.active = true;
						}
					}
					else
					{
						iconRect.gameObject.active = false;
					}
				}
			}
			else
			{
				removeKeys.Add(key);
			}
		}
		foreach (string removeKey in removeKeys)
		{
			GameData.instance.mapManager.animalAttackItem.Remove(removeKey);
		}
		// flushTime starts at 0, so the first frame recounts, and after that every 20 seconds.
		if (Time.time > this.flushTime)
		{
			this.ReCountMapThingPos();
			this.flushTime = Time.time + 20f;
		}
	}

	/// <summary>
	/// Shows the minimap a moment after the scene starts, once the place's things have their icons.
	/// </summary>
	private IEnumerator StartLazyRunMapCamera()
	{
		yield return new WaitForSeconds(0.5f);
		this.ReCountMapThingPos();
		this.SetLittleMapShow();
	}

	public void ReCountMapThingPos()
	{
		foreach (MapThing mapThing in GameData.instance.mapManager.thingList)
		{
			// Types 1, 2 and 4 all end in ReSetMapItemPos; other types are skipped.
			if (mapThing.goodType == 1)
			{
				GameData.instance.mapManager.ReSetMapItemPos(mapThing.goodTag);
			}
			else if (mapThing.goodType == 2)
			{
				GameData.instance.mapManager.ReSetMapNPCPos(mapThing.goodTag);
			}
			else if (mapThing.goodType == 4)
			{
				GameData.instance.mapManager.ReSetMapAnimalPos(mapThing.goodTag);
			}
		}
	}

	/// <summary>
	/// Does nothing in chapters 2 and 3. There is one icon per goodName, so a repeated name reuses
	/// and moves the existing icon. The MapThing is added once, linking the icon transform as
	/// mapPos and the found object as scriptGameObj.
	/// </summary>
	public void ShowMyFindThing(BaseWupi wp)
	{
		Goodtip goodtip = wp.GetComponent<Goodtip>();
		if (GameData.currentChapter == 2 || GameData.currentChapter == 3)
		{
			return;
		}
		ItemShowIcon itemShowIcon;
		if (!this.icons.ContainsKey(goodtip.goodName))
		{
			GameObject prefab = Resources.Load("Prefab/GameUiElement/LittleMapItemShowIcon") as GameObject;
			itemShowIcon = UnityEngine.Object.Instantiate(prefab, this.findItemParent).GetComponent<ItemShowIcon>();
			itemShowIcon.setTag(goodtip.goodName);
			this.icons.Add(goodtip.goodName, itemShowIcon);
		}
		else
		{
			itemShowIcon = this.icons[goodtip.goodName];
		}
		if (wp.tag == "Phone" && SysManager.Instance.IfnoPhoneHint())
		{
			wp.typeFind = "ph";
		}
		itemShowIcon.transform.position = wp.transform.position;
		if (wp.tag == "Phone" && SysManager.Instance.IfnoPhoneHint())
		{
			wp.typeFind = "phone";
		}
		if (GameData.instance.mapManager.thingList.Find((MapThing p) => p.goodTag == goodtip.goodName) == null)
		{
			MapThing item = new MapThing();
			item.goodTag = goodtip.goodName;
			item.mapPos = itemShowIcon.transform;
			item.scriptGameObj = wp.gameObject;
			GameData.instance.mapManager.thingList.Add(item);
		}
	}

	/// <summary>
	/// Like ShowMyFindThing, but there is no linked object, so the MapThing has scriptGameObj null
	/// and ReSetMapItemPos never moves it. An existing icon is moved to pos.
	/// </summary>
	public void BuildNewItemShowIcon(string tag, Vector3 pos, int type, Sprite sp)
	{
		if (GameData.currentChapter == 2 || GameData.currentChapter == 3)
		{
			return;
		}
		ItemShowIcon itemShowIcon;
		if (!this.icons.ContainsKey(tag))
		{
			GameObject prefab = Resources.Load("Prefab/GameUiElement/LittleMapItemShowIcon") as GameObject;
			itemShowIcon = UnityEngine.Object.Instantiate(prefab, this.findItemParent).GetComponent<ItemShowIcon>();
			itemShowIcon.setTag(tag);
			this.icons.Add(tag, itemShowIcon);
		}
		else
		{
			itemShowIcon = this.icons[tag];
		}
		itemShowIcon.transform.position = pos;
		if (GameData.instance.mapManager.thingList.Find((MapThing p) => p.goodTag == tag) == null)
		{
			MapThing item = new MapThing();
			item.goodTag = tag;
			item.mapPos = itemShowIcon.transform;
			item.scriptGameObj = null;
			GameData.instance.mapManager.thingList.Add(item);
		}
	}

	/// <summary>
	/// The tag must be two names separated by a comma, or names[1] throws. If both camp icons exist
	/// within 0.1 of each other, the two "_goodtherebyname" icons are hidden. Otherwise the two
	/// "_yingdi" icons are hidden.
	/// </summary>
	public void ShowYingdiDistance(string tag)
	{
		string[] names = tag.Split(new char[]
		{
			','
		});
		string firstName = "yingdi_" + names[0];
		string secondName = "yingdi_" + names[1];
		string firstKey;
		string secondKey;
		if (!this.icons.ContainsKey(firstName) || !this.icons.ContainsKey(secondName))
		{
			// The checked keys put yingdi_ first, while the hidden keys put _yingdi or
			// _goodtherebyname last, so they name different icons.
			firstKey = names[0] + "_yingdi";
			secondKey = names[1] + "_yingdi";
		}
		else
		{
			ItemShowIcon firstIcon = this.icons[firstName];
			ItemShowIcon secondIcon = this.icons[secondName];
			if (Vector2.Distance(firstIcon.transform.position, secondIcon.transform.position) > 0.1f)
			{
				firstKey = names[0] + "_yingdi";
				secondKey = names[1] + "_yingdi";
			}
			else
			{
				firstKey = names[0] + "_goodtherebyname";
				secondKey = names[1] + "_goodtherebyname";
			}
		}
		if (this.icons.ContainsKey(firstKey))
		{
			this.icons[firstKey].gameObject.SetActive(false);
		}
		if (this.icons.ContainsKey(secondKey))
		{
			this.icons[secondKey].gameObject.SetActive(false);
		}
	}

	public void RemoveShowIcon(string tag)
	{
		// Unknown tags are ignored. The dictionary entry goes at once, while Destroy takes effect
		// at the end of the frame.
		if (!this.icons.ContainsKey(tag))
		{
			return;
		}
		ItemShowIcon itemShowIcon = this.icons[tag];
		UnityEngine.Object.Destroy(itemShowIcon.gameObject);
		this.icons.Remove(tag);
	}

	/// <summary>
	/// Turns each child of animalAttackIcon to the z angle x + y, so 30 and 60 give 90; myPosIcon
	/// is not touched.
	/// </summary>
	public void SetMyPosIconRotation(float x, float y)
	{
		RectTransform rectTransform = this.animalAttackIcon.transform as RectTransform;
		for (int i = 0; i < rectTransform.childCount; i++)
		{
			RectTransform child = rectTransform.GetChild(i) as RectTransform;
			if (child)
			{
				child.rotation = Quaternion.Euler(0f, 0f, x + y);
			}
		}
	}

	public void ShowPointTip()
	{
		this.littleMapMask.SetActive(true);
	}

	public void SetLittleMapShow()
	{
		this.littleMapMask.SetActive(true);
	}

	public void SetLittleMapHidden()
	{
		this.littleMapMask.SetActive(false);
	}

	/// <summary>
	/// There are three cases. An unknown homeTag gets a new icon whose sprite is loaded by the
	/// animal's goodName. A record whose animal is null or destroyed, which Unity's equality treats
	/// as null, keeps its icon and takes the new animal. A different animal has its old icon
	/// destroyed and gets a fresh record. The same animal changes nothing.
	/// </summary>
	public void SetAnimalMap(string homeTag, BaseAI animal, Vector3 pos)
	{
		if (!this.animalList.ContainsKey(homeTag))
		{
			GameObject prefab = Resources.Load("Prefab/GameUiElement/LittleMapItemShowIcon") as GameObject;
			GameObject icon = UnityEngine.Object.Instantiate(prefab, this.findItemParent);
			icon.GetComponent<Image>().sprite = Resources.Load<Sprite>("Textures/wp/AnimalShowSprites/" + animal.GetComponent<Goodtip>().goodName);
			AnimalMap animalMap = default(AnimalMap);
			animalMap.attackHome = homeTag;
			animalMap.animalIcon = (icon.transform as RectTransform);
			animalMap.animal = animal;
			this.animalList.Add(homeTag, animalMap);
		}
		else
		{
			AnimalMap animalMap = this.animalList[homeTag];
			if (animalMap.animal == null)
			{
				// AnimalMap is a struct, so the changed copy is put back into the dictionary.
				animalMap.animal = animal;
				this.animalList[homeTag] = animalMap;
			}
			else if (animalMap.animal != animal)
			{
				UnityEngine.Object.Destroy(animalMap.animalIcon.gameObject);
				GameObject prefab = Resources.Load("Prefab/GameUiElement/LittleMapItemShowIcon") as GameObject;
				GameObject icon = UnityEngine.Object.Instantiate(prefab, this.findItemParent);
				icon.GetComponent<Image>().sprite = Resources.Load<Sprite>("Textures/wp/AnimalShowSprites/" + animal.GetComponent<Goodtip>().goodName);
				AnimalMap newMap = default(AnimalMap);
				newMap.attackHome = homeTag;
				newMap.animalIcon = (icon.transform as RectTransform);
				newMap.animal = animal;
				this.animalList[homeTag] = newMap;
			}
		}
	}

	/// <summary>
	/// Removes the entry and its icon.
	/// </summary>
	public void RemoveAnimalMap(string homeTag)
	{
		if (this.animalList.ContainsKey(homeTag))
		{
			UnityEngine.Object.Destroy(this.animalList[homeTag].animalIcon.gameObject);
		}
		// Remove on a missing key only returns false, so unknown tags change nothing.
		this.animalList.Remove(homeTag);
	}

	/// <summary>
	/// Flips the active state of each child of animalAttackIcon.
	/// </summary>
	public void ShowTheBirdEyes()
	{
		RectTransform rectTransform = this.animalAttackIcon.transform as RectTransform;
		for (int i = 0; i < rectTransform.childCount; i++)
		{
			RectTransform child = rectTransform.GetChild(i) as RectTransform;
			if (child)
			{
				if (child.gameObject.activeSelf)
				{
					child.gameObject.SetActive(false);
				}
				else
				{
					child.gameObject.SetActive(true);
				}
			}
		}
	}

	/// <summary>
	/// ShowYingdiDistance runs first, so tag must contain a comma. The icon key is yingdi_ plus the
	/// whole tag, and an existing key leaves its icon where it is.
	/// </summary>
	public void BuildYingdiShowIcon(string tag, Vector3 pos, int type)
	{
		if (GameData.currentChapter == 2 || GameData.currentChapter == 3)
		{
			return;
		}
		this.ShowYingdiDistance(tag);
		string key = "yingdi_" + tag;
		if (!this.icons.ContainsKey(key))
		{
			GameObject prefab = Resources.Load("Prefab/GameUiElement/LittleMapItemShowIcon") as GameObject;
			ItemShowIcon itemShowIcon = UnityEngine.Object.Instantiate(prefab, this.itemParent).GetComponent<ItemShowIcon>();
			itemShowIcon.transform.position = pos;
			itemShowIcon.setTag(key);
			this.icons.Add(key, itemShowIcon);
			if (GameData.instance.mapManager.thingList.Find((MapThing p) => p.goodTag == key) == null)
			{
				MapThing item = new MapThing();
				item.goodTag = key;
				item.mapPos = itemShowIcon.transform;
				item.scriptGameObj = null;
				GameData.instance.mapManager.thingList.Add(item);
			}
		}
	}

	/// <summary>
	/// Works like BuildYingdiShowIcon without the distance check, keyed lubiao_ plus tag.
	/// </summary>
	public void BuildLubiaoShowIcon(string tag, Vector3 pos, int type)
	{
		if (GameData.currentChapter == 2 || GameData.currentChapter == 3)
		{
			return;
		}
		string key = "lubiao_" + tag;
		if (!this.icons.ContainsKey(key))
		{
			GameObject prefab = Resources.Load("Prefab/GameUiElement/LittleMapItemShowIcon") as GameObject;
			ItemShowIcon itemShowIcon = UnityEngine.Object.Instantiate(prefab, this.itemParent).GetComponent<ItemShowIcon>();
			itemShowIcon.transform.position = pos;
			itemShowIcon.setTag(key);
			this.icons.Add(key, itemShowIcon);
			if (GameData.instance.mapManager.thingList.Find((MapThing p) => p.goodTag == key) == null)
			{
				MapThing item = new MapThing();
				item.goodTag = key;
				item.mapPos = itemShowIcon.transform;
				item.scriptGameObj = null;
				GameData.instance.mapManager.thingList.Add(item);
			}
		}
	}

	public List<MapThing> thingList = new List<MapThing>();

	/// <summary>
	/// Keyed like icons. Update drops entries whose object was destroyed and uses the rest to show
	/// or hide the matching icon.
	/// </summary>
	public Dictionary<string, GameObject> animalAttackItem = new Dictionary<string, GameObject>();

	/// <summary>
	/// Puts the icon of tag where its object stands in the world.
	/// </summary>
	public void ReSetMapItemPos(string tag)
	{
		MapThing mapThing = thingList.Find((MapThing p) => p.goodTag == tag);
		// Records with no linked object are left as they are.
		if (mapThing.scriptGameObj != null)
		{
			mapThing.mapPos.position = mapThing.scriptGameObj.transform.position;
		}
	}

	public void ReSetMapNPCPos(string tag)
	{
		ReSetMapItemPos(tag);
	}

	public void ReSetMapAnimalPos(string tag)
	{
		ReSetMapItemPos(tag);
	}

	public static MapManager instance;

	public Transform itemParent;

	public Transform findItemParent;

	public Transform homeParent;

	public RectTransform myPosIcon;

	public RectTransform leftTopPoint;

	public RectTransform rightBottomPoint;

	/// <summary>
	/// One icon per tag, shared by found items, built items, yingdi and lubiao icons.
	/// </summary>
	public Dictionary<string, ItemShowIcon> icons = new Dictionary<string, ItemShowIcon>();

	private float myWidth;

	private float myHeight;

	private Vector3 playerPosition;

	private float flushTime;

	private RectTransform rect;

	public GameObject littleMapMask;

	public Image animalAttackIcon;

	/// <summary>
	/// Keyed by home tag, with one icon per home.
	/// </summary>
	private Dictionary<string, AnimalMap> animalList = new Dictionary<string, AnimalMap>();

	public Sprite animalAttackNoSprite;

	public Sprite animalAttackSimpleSprite;

	public Sprite animalAttackMiddleSprite;

	public Sprite animalAttackHardSprite;

	public Sprite yingdiSprite;

	public Sprite lubiaoSprite;
}
