namespace Network.Interfaces
{
	public enum ERPCTargets
	{
	}
}
