/*
 * Lists feedback choices; DontSend is 0, so it is the default value.
 */
namespace RenteRio.Diagnostics.Abstraction.Models
{
	public enum UserFeedbackConfirmation
	{
		DontSend,
		Send,
		AlwaysSend
	}
}
