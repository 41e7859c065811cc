/// <summary>
/// Declares the serializable enumerations the game shares for levels, locations, menu and startup
/// states, scenes, cars, challenges, characters, terrain and decoration kinds. None sets explicit
/// values, so each member's integer is its position, and inserting or reordering members shifts
/// every later value.
/// </summary>
[System.Serializable]
public enum LEVEL
{
	One,
	Two,
	Three,
	Tutorial
};
[System.Serializable]
public enum LOCATIONS
{
	/// <summary>
	/// The suffix on each name equals the member's integer value, from Rome_l0 = 0 to All_l6 = 6.
	/// </summary>
	Rome_l0,
	Civitavecchia_l1,
	Bracciano_l2,
	Piombino_l3,
	Siena_l4,
	Viareggio_l5,
	All_l6,
};
[System.Serializable]
public enum MenuStatus
{
	mainmenu,
	startgame,
	chooseCar,
	options,
	howtoplay,
	confirmexit,
	confirmerase,
	confirmoptions,
	credits,
	extra
};
[System.Serializable]
public enum SCENES
{
	Default,
	/// <summary>
	/// As with LOCATIONS, the suffix is the integer value, since Default takes 0.
	/// </summary>
	Olga1_s1,
	Olga2_s2,
	Olga3_s3,
	Angelo1_s4,
	Angelo2_s5,
	Eduardo1_s6,
	Tutorial_s7
};
[System.Serializable]
public enum StartFrom
{
	Intro,
	Roma,
	Civitavecchia,
	Bracciano
};
[System.Serializable]
public enum StartStatus
{
	disclaimer,
	logo_santa,
	logo_lanlelia,
	logo_unity,
	pressa,
	loading,
	load_error,
	load_ok,
	load_stop
};
[System.Serializable]
public enum TERRAINTYPES
{
	isGround,
	isWater
};
[System.Serializable]
public enum TestConsole 
{
	None,
	PS4,
	WiiU,
	XboxOne,
	Vita
}
[System.Serializable]
public enum WheelspediaEntryType
{
	All,
	Places,
	People,
	Events,
	Other,
	/// <summary>
	/// Count equals 5, the number of members before it, All included.
	/// </summary>
	Count
}
[System.Serializable]
public enum GameMode
{
	normal,
	night
}
/// <summary>
/// The names are also the save keys of the unlocked cars; 12 is the Police car.
/// </summary>
[System.Serializable]
public enum CARS
{
	Fiat127,
	Citroen2cv,
	Datsun240z,
	FordCapri,
	LanciaStratos,
	LanciaAurelia,
	CitroenSM,
	LotusEsprit,
	Renault4GTL,
	VolkswagenTransporter,
	InnocentiMini,
	PiaggioApe,
	Police
}
/// <summary>
/// Cast to int, a member is the challenge number; @null is no challenge.
/// </summary>
[System.Serializable]
public enum CHALLENGES
{
	/// <summary>
	/// The @ lets the keyword null be a name; it takes 0, so hospital is 9.
	/// </summary>
	@null,
	dialogue,
	collisions,
	duel,
	timeTrial,
	tailCar,
	burglary,
	police,
	race,
	hospital
}
[System.Serializable]
public enum CHARACTERS
{
	Lella,
	Olga,
	Angelo,
	Edoardo,
	Valerio,
	Jacky,
	Cecchini,
	Lenzi,
	Benny,
	Duccio,
	Loic,
	Lorenza,
	Giovanni,
	Hippie
}
[System.Serializable]
public enum DECORATIONTYPES
{
	is3D,
	is2D,
	isBillboard
}
