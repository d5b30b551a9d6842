using UnityEngine;

public enum GameState{
	NORMAL,
	PAUSE,
	OVER,
}
