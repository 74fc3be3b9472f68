/// <summary>
/// Three enums numbered from zero: docking side, unit, and speedometer type.
/// </summary>
[System.Serializable]
public enum Docking1 : int
{
	Left = 0,
	Right = 1,
}
[System.Serializable]
public enum Unit1 : int
{
	Kmh = 0,
	Mph = 1,
}
[System.Serializable]
public enum SpeedoMeterType1 : int
{
	RigidBody = 0,
	Wheel = 1,
}
