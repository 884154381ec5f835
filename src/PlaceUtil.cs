/*
 * Loads a place's settings by id and then fills the current scene from saved layout data.
 * LoadPlaceData empties the shared PlaceConstants maps and initialises the BasePlace that
 * BuildAllThings later reads its chest list from. BuildAllThings first trims the saved data
 * according to stored scenes and tutorial progress, then flushes storage. It then builds every
 * remaining entry and adds fixed objects, scene-specific extras and birds, and finishes with the
 * frozen lake check.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlaceUtil : MonoBehaviour
{
	public static BasePlace LoadPlaceData(int id)
	{
		PlaceConstants.flushMap.Clear();
		PlaceConstants.prefabMap.Clear();
		PlaceConstants.mapTag.Clear();
		BasePlace basePlace;
		// Only ids 2, 3 and 8 select their own class. Every other id, including 9, 0 or a negative
		// id, falls through to Place9.
		switch (id)
		{
		case 2:
			basePlace = new Place2();
			break;
		case 3:
			basePlace = new Place3();
			break;
		default:
			if (id != 8)
			{
				basePlace = new Place9();
			}
			else
			{
				basePlace = new Place8();
			}
			break;
		}
		// Init runs on whichever class was picked, after the shared maps have been emptied.
		basePlace.Init();
		return basePlace;
	}

	public static void BuildAllThings(Dictionary<int, Dictionary<int, List<PlaceParam>>> datas, Dictionary<float, Vector3[]> birdPoints, BasePlace basePlace, bool initBird)
	{
		ResourceLoader.RecordTime("[Jnnn] 1 To add things in " + SceneManager.GetActiveScene().name + ".unity");
		// datas[1002] uses the indexer, so this throws KeyNotFoundException if datas has no 1002
		// entry.
		if (Scene_2_Manager.instance != null && GameUtil.GetTutorialProgress(TutorialDefines.PREGUIDE_P2_GET_SHOCK_TRAP_MATERIAL) < 14)
		{
			datas[1002].Clear();
		}
		ResourceLoader.RecordTime("[Jnnn] 2 To add things in " + SceneManager.GetActiveScene().name + ".unity");
		ResourceLoader.RecordTime("[Jnnn] 3 To add things in " + SceneManager.GetActiveScene().name + ".unity");
		Storage storage = Storage.GetInstance();
		ResourceLoader.RecordTime("[Jnnn] 4 To add things in " + SceneManager.GetActiveScene().name + ".unity");
		// A flush-map scene's data is cleared only if storage already holds that scene and datas
		// has its key. 1002 is kept while tutorial progress is below 14; for example, progress 13
		// leaves its data in place.
		if (Scene_16_Manager.instance == null)
		{
			int[] flushMap = BasePlace.GetFlushMap();
			foreach (int scene in flushMap)
			{
				if (storage.ExitsScene(scene) && datas != null && datas.ContainsKey(scene))
				{
					if (scene != 1002 || GameUtil.GetTutorialProgress(TutorialDefines.PREGUIDE_P2_GET_SHOCK_TRAP_MATERIAL) >= 14)
					{
						datas[scene].Clear();
					}
				}
			}
		}
		storage.FlushScene();
		ResourceLoader.RecordTime("[Jnnn] 5 To add things in " + SceneManager.GetActiveScene().name + ".unity");
		// The tutorial gate runs again after the flush. In scene 1 or 2 with progress below 14,
		// 1002 ends up empty even though the loop above kept it.
		if (Scene_1_Manager.instance != null)
		{
			if (GameUtil.GetTutorialProgress(TutorialDefines.PREGUIDE_P2_GET_SHOCK_TRAP_MATERIAL) < 14)
			{
				datas[1002].Clear();
			}
		}
		else if (Scene_2_Manager.instance != null && GameUtil.GetTutorialProgress(TutorialDefines.PREGUIDE_P2_GET_SHOCK_TRAP_MATERIAL) < 14)
		{
			datas[1002].Clear();
		}
		// Each outer and inner key pair is built separately from its PlaceParam list, in the
		// dictionaries' enumeration order.
		foreach (KeyValuePair<int, Dictionary<int, List<PlaceParam>>> column in datas)
		{
			foreach (KeyValuePair<int, List<PlaceParam>> cell in column.Value)
			{
				ResourceLoader.RecordTime("[Jnnn] 建造地图" + column.Key + "的" + cell.Key);
				ResourceLoader.RecordTimeDelta("[Jnnn] 建造地图" + column.Key + "的" + cell.Key);
				BasePlace.BuildDatas(column.Key, cell.Key, cell.Value, false);
			}
		}
		ResourceLoader.RecordTime("[Jnnn] 6 To add things in " + SceneManager.GetActiveScene().name + ".unity");
		BasePlace.BuildDatas(2009f, new List<PlaceParam>
		{
			new PlaceParam(2001f, BasePlace.GetMapBreakPoints()[2009f][0])
		});
		// NEW_GAME_TIME defaults to 0, so a missing key never reaches 30. baozhu is built once for
		// each matching chest entry, so two baozhu entries build it twice.
		if (storage.GetInt(SaveKey.NEW_GAME_TIME, 0) >= 30L)
		{
			for (int j = 0; j < basePlace.baoxiangList.Count; j++)
			{
				if (basePlace.baoxiangList[j] == Wuping.baozhu)
				{
					BasePlace.BuildDatas(Wuping.baozhu);
				}
			}
		}
		if (GameUtil.IsEasyVersion())
		{
			BasePlace.BuildDatas(Wuping.huojia);
		}
		// These extras are built only while task 8's progress is zero or below. Each one uses the
		// first break point stored under its own id.
		if (Scene_10_Manager.instance != null && GameUtil.GetTutorialProgress(TutorialDefines.PREGUIDE_TASK_8_FINISH) <= 0)
		{
			BasePlace.BuildDatas(2026f, new List<PlaceParam>
			{
				new PlaceParam(2001f, BasePlace.GetMapBreakPoints()[2026][0])
			});
			BasePlace.BuildDatas(139, new List<PlaceParam>
			{
				new PlaceParam(139f, BasePlace.GetMapBreakPoints()[139][0])
			});
			BasePlace.BuildDatas(140, new List<PlaceParam>
			{
				new PlaceParam(140f, BasePlace.GetMapBreakPoints()[140][0])
			});
			BasePlace.BuildDatas(141, new List<PlaceParam>
			{
				new PlaceParam(141f, BasePlace.GetMapBreakPoints()[141][0])
			});
		}
		// Birds are skipped in scenes 15 and 16 and whenever initBird is false.
		if (Scene_16_Manager.instance == null && Scene_15_Manager.instance == null && initBird)
		{
			MonoBehaviour.print("birdPoints: " + birdPoints.Count);
			ObjsCreator.RecreateBirds(birdPoints);
		}
		FrozenLakeManager.instance.CheckFrozenLake();
		ResourceLoader.RecordTime("[Jnnn] 7 To add things in " + SceneManager.GetActiveScene().name + ".unity");
	}
}
