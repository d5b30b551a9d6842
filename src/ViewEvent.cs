using UnityEngine;

/// <summary>
/// What a view tells its presenter through myClick.
/// </summary>
public enum ViewEvent{
	Collider,
	GameStart,
	GameRestart,
	ToMenu,
	SetSound,
	ShowPause,
	FreeLife,
	GameOver,
	BuyCar,
	ShowLastCar,
	ShowNextCar,
	Play,
	MenuActive,
	Racing,
	FreeCoins,
	ExitGame,
}
