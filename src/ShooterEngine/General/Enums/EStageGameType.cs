namespace ShooterEngine.General.Enums
{
	public enum EStageGameType
	{
	}
}
