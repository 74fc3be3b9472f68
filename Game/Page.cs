/// <summary>
/// Numbered menu pages, with None holding the default value zero.
/// </summary>
[System.Serializable]
public enum Page : int
{
	None = 0,
	Main = 1,
	Options = 2,
	Credits = 3,
	HelpPage = 4,
	ExitGame = 5,
	MoreGames = 6,
}
