/// <summary>The program's message texts (SR.Message.X).</summary>
public static class SR
{
	public static class Message
	{
		public const string TaskResourceMustBeReassigned = "The resource is already assigned to this task. Choose another resource.";
	}
}

/// <summary>The program's captions (TXT.Error.X).</summary>
public static class TXT
{
	public static class Error
	{
		public const string InvalidData = "Invalid Data";
	}
}
