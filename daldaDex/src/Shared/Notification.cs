/*
 * Pairs a sender with a message object, both fixed at construction; Empty returns a new instance
 * with both null on every access.
 */
namespace daldaDex.Shared
{
	public class Notification
    {
		public Notification(object p_sender, object p_message)
		{
			Sender = p_sender;
            Message = p_message;
		}

        public object Sender { get; }
		public object Message { get; }
		public static Notification Empty => new Notification(null, null);
    }
}
