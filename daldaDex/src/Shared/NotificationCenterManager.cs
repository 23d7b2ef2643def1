using System.Collections.Generic;
using System.Windows.Forms;

namespace daldaDex.Shared
{
    /// <summary>
    /// Delivers named notifications to the observers added for that name, in the order they were
    /// added. An observer that belongs to a control runs on that control's UI thread; others run
    /// on the posting thread.
    /// </summary>
    public class NotificationCenterManager
    {
        public delegate void NotificationDelegate(Notification notification);

        private readonly Dictionary<string, List<NotificationDelegate>> observers = new Dictionary<string, List<NotificationDelegate>>();

        public static NotificationCenterManager Instance { get; } = new NotificationCenterManager();

        /// <summary>
        /// Once set, posted notifications are no longer delivered.
        /// </summary>
        public bool ShuttingDown { get; set; }

        public NotificationDelegate AddObserver(NotificationDelegate observer, string name)
        {
            lock (observers)
            {
                List<NotificationDelegate> list;
                if (!observers.TryGetValue(name, out list))
                    observers[name] = list = new List<NotificationDelegate>();
                list.Add(observer);
            }
            return observer;
        }

        public void RemoveObserver(NotificationDelegate observer, string name)
        {
            lock (observers)
            {
                List<NotificationDelegate> list;
                if (observers.TryGetValue(name, out list))
                    list.Remove(observer);
            }
        }

        public void PostNotification(string name)
        {
            PostNotification(name, Notification.Empty);
        }

        public void PostNotification(string name, Notification notification)
        {
            if (ShuttingDown)
                return;
            NotificationDelegate[] list;
            lock (observers)
            {
                List<NotificationDelegate> found;
                if (!observers.TryGetValue(name, out found))
                    return;
                list = found.ToArray();
            }
            foreach (var observer in list)
            {
                var control = observer.Target as Control;
                if (control != null && control.InvokeRequired)
                {
                    if (!control.IsDisposed)
                        control.Invoke(observer, notification);
                }
                else
                    observer(notification);
            }
        }
    }
}
