namespace General.Enums
{
	public enum ESceneType
	{
	}
}
