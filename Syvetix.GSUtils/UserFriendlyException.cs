using System;

namespace Syvetix.GSUtils
{
	/// <summary>
	/// An error whose message can be shown to the user as it is.
	/// </summary>
	public class UserFriendlyException : Exception
	{
		public UserFriendlyException(string message) : base(message)
		{
		}

		public UserFriendlyException(string message, Exception inner) : base(message, inner)
		{
		}
	}
}
