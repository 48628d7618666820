// The states that ShowAd is asked for; their numbers are the digits of the config's "st" fields.
public enum GameState {
	MENU = 1,
	LEVEL_COMPLETE = 2,
	LEVEL_FAIL = 3,
	GAME_PLAY = 4
}
