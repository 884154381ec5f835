using UnityEngine;

/// <summary>
/// The clock of the play scene: the day and the hour (0 to 24, a day lasting dayLength seconds of
/// play), night from 18 to 6, and the weather rolled each morning from the place's rain odds. It
/// tells the place and the health bars at the start of each day, the bars at nightfall, and the plants
/// at each change of day, night and weather.
/// </summary>
public class GameTimeManager : MonoBehaviour
{
	public static GameTimeManager instance;

	/// <summary>
	/// "game" while the clock runs.
	/// </summary>
	public string gameStatus = "game";

	public int day = 1;

	/// <summary>
	/// The time of day in hours.
	/// </summary>
	public float clock = 8f;

	/// <summary>
	/// The hour of the day, 0 to 23.
	/// </summary>
	public int hour
	{
		get { return (int)clock; }
	}

	public float dayLength = 120f;

	public bool isNight;

	/// <summary>
	/// Whether the clock is in the night's hours, from 18 to 6.
	/// </summary>
	public bool isNightHour
	{
		get { return clock < 6f || clock >= 18f; }
	}

	/// <summary>
	/// 0 fine, 1 rain.
	/// </summary>
	public float weather;

	private void Awake()
	{
		instance = this;
	}

	private void Update()
	{
		if (gameStatus != "game" || PlaceManager.instance.placeData == null)
		{
			return;
		}
		clock += Time.deltaTime * 24f / dayLength;
		if (clock >= 24f)
		{
			clock -= 24f;
			day++;
			HealthManager.instance.SetDayTime();
			PlaceManager.instance.FlushDataOneDayStart();
			float[] rain = PlaceManager.instance.placeData.GetRainPropity();
			weather = (rain != null && Random.value < rain[0]) ? 1f : 0f;
			PlantsManager.instance.CheckWeatherChange(weather);
		}
		if (isNight != isNightHour)
		{
			isNight = !isNight;
			PlantsManager.instance.CheckDayNightChange();
			if (isNight)
			{
				HealthManager.instance.SetNightTime();
			}
		}
	}
}
